/*
 * xUnit tests for the QuicksilverNEXT maths helpers and the qlsfs formatter; where Assert.Equal
 * has a third argument, it sets how many decimal places are compared.
 */
using System;
using Cosmos.Hardware.BlockDevice;
using QuicksilverNEXT;
using Xunit;
using Math = QuicksilverNEXT.Math;

public class QuicksilverNEXTTests
{
    [Fact]
    public void CalpiSumsTheSeries()
    {
        // calpi(1, 3) must give exactly 4/3, and 60 terms must match PI/2 to nine places.
        Assert.Equal(4.0 / 3, Math.calpi(1, 3), 9);
        Assert.Equal(Math.PI / 2, Math.calpi(1, 60), 9);
    }

    [Fact]
    public void AbsOfEachWidth()
    {
        Assert.Equal(5, Math.abs(-5));
        Assert.Equal((Int16)7, Math.abs((Int16)(-7)));
        Assert.Equal(9000000000L, Math.abs(-9000000000L));
    }

    [Fact]
    public void TrigonometryInDegrees()
    {
        // Angles are taken in degrees: 45 gives sqrt(2)/2, about 0.7071, so sec and csc, its
        // reciprocals, are about 1.4142.
        Assert.Equal(0.7071, Math.cos(45), 4);
        Assert.Equal(0.7071, Math.sin(45), 4);
        Assert.Equal(1, Math.tan(45), 9);
        Assert.Equal(1, Math.cot(45), 9);
        Assert.Equal(1.4142, Math.sec(45), 4);
        Assert.Equal(1.4142, Math.csc(45), 4);
        Assert.Equal(1, Math.cos(0), 9);
        Assert.Equal(0, Math.sin(0), 9);
        Assert.Equal(0, Math.cos(90), 9);
        Assert.Equal(0.5, Math.sin(30), 9);
    }

    [Fact]
    public void TriangleHasHypotenuse()
    {
        // Legs 3 and 4 must produce a third side of 5, and ToString must list all three sides.
        Assert.Equal("Side 1: 3, Side 2: 4, Side 3: 5", new triangle(3, 4).ToString());
    }

    [Fact]
    public void FormatZeroesEveryBlock()
    {
        // Three 512-byte blocks are prefilled with 0xAB, so any byte that format does not zero
        // fails the assertion.
        byte[] blocks = new byte[3 * 512];
        Array.Fill(blocks, (byte)0xAB);
        new qlsfs().format(new Partition(blocks, 512));
        Assert.All(blocks, b => Assert.Equal(0, b));
    }
}
