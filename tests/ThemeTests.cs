/*
 * xUnit tests for Theme that cover compiling colon-separated draw commands into a bitmap, point
 * arithmetic on strings, and hex colour conversion.
 */
using System;
using System.Drawing;
using DALRONO;
using Xunit;

public class ThemeTests
{
    private Theme theme = new Theme("");

    [Fact]
    public void CompileDrawsDotRectAndErse()
    {
        // A red rect at {1,1} of size {3,3}, a lime dot at {0,0}, then erse of size {1,1}; the
        // expected pixels show red at (1,1) and (4,4), a cleared interior, and white at (5,5).
        Bitmap b = theme.compile("rect{{1,1} #FF0000 sz-{3,3}}:dot{{0,0} #00FF00}:erse{sz-{1,1}}:", new Size(6, 6));
        Assert.Equal(Color.Red.ToArgb(), b.GetPixel(1, 1).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), b.GetPixel(4, 4).ToArgb());
        Assert.Equal(0, b.GetPixel(2, 2).ToArgb());
        Assert.Equal(0, b.GetPixel(3, 3).ToArgb());
        Assert.Equal(Color.Lime.ToArgb(), b.GetPixel(0, 0).ToArgb());
        Assert.Equal(Color.White.ToArgb(), b.GetPixel(5, 5).ToArgb());
    }

    [Fact]
    public void EmptyScriptGivesBlankBitmap()
    {
        // An empty script still yields a bitmap of the requested size, and its pixels read as ARGB
        // 0 (transparent).
        Bitmap b = theme.compile("", new Size(3, 2));
        Assert.Equal(new Size(3, 2), b.Size);
        Assert.Equal(0, b.GetPixel(2, 1).ToArgb());
    }

    [Fact]
    public void PointArithmetic()
    {
        Assert.Equal(new Point(4, 6), theme.topointa("{1,2}+{3,4}"));
        Assert.Equal(new Point(5, 3), theme.topointa("{6,6}-{1,3}"));
        Assert.Equal(new Point(6, 8), theme.topointa("{3,2}*{2,4}"));
        // Division truncates per component: 7/2 gives 3 and 9/2 gives 4, and a zero divisor
        // component throws DivideByZeroException.
        Assert.Equal(new Point(3, 4), theme.topointa("{7,9}/{2,2}"));
        Assert.Throws<DivideByZeroException>(() => theme.topointa("{1,1}/{0,1}"));
    }

    [Fact]
    public void HexColours()
    {
        // Each pair of hex digits is one channel (C8 = 200, 10 = 16, 01 = 1), and tohex returns
        // the same uppercase string.
        Assert.Equal(Color.FromArgb(200, 16, 1), theme.fromhex("#C81001"));
        Assert.Equal("#C81001", theme.tohex(Color.FromArgb(200, 16, 1)));
        Assert.Equal(255, theme.symbol('a'));
    }
}
