/*
 * Renders a small colon-terminated command language onto a bitmap and converts between "#RRGGBB"
 * strings and colours. compile splits the script into commands, substitutes the bitmap size for
 * "sz", and hands coordinate text to topointa, which applies one point operator and parses "{x,y}"
 * through topoint. Colour text goes through fromhex, symbol and f4to8, and tohex, f8to4 and debol
 * reverse that path.
 */
using System;
using System.Linq;
using System.Drawing;

namespace DALRONO
{
    public class Theme
    {
        public Bitmap compile(string mcd, Size sz)
        {
            Bitmap Ret = new Bitmap(sz.Width, sz.Height);
            // Each command ends in ':', so the colon count is the number of commands to run.
            int commandn = numin(mcd,':');
            using Graphics outpt = Graphics.FromImage(Ret);

            int offset = 0;

            for (int i = 0; i < commandn; i++)
            {
                // The length idx - offset + 1 keeps the trailing colon, so adding it to offset
                // lands on the next command's first character.
                string cur = mcd.Substring(offset, mcd.IndexOf(':',offset) - (offset - 1));
                offset += cur.Length;
                // With a 100x50 bitmap, "sz" becomes "{100,50}", which topoint can parse like any
                // literal point.
                cur = cur.Replace("sz", "{" + sz.Width + "," + sz.Height + "}");
                string commandtype = cur.Substring(0, cur.IndexOf('{'));
                // Drops the opening brace and the last two characters, the closing brace and the
                // colon, so "dot{{3,4} #FF0000}:" yields "{3,4} #FF0000".
                string options = cur.Substring(cur.IndexOf('{') + 1, cur.Length - cur.IndexOf('{') - 3);
                switch (commandtype)
                {
                    case "erse":
                        Ret.SetPixel(topointa(options).X, topointa(options).Y, Color.White);
                        break;
                    case "dot":
                        Point pos = topointa(options.Substring(0, options.IndexOf(' ')));
                        Color col = fromhex(options.Substring(options.IndexOf(' ') + 1, options.Length - (1 + options.IndexOf(' '))));

                        Ret.SetPixel(pos.X, pos.Y, col);
                        break;
                    case "rect":
                        // rect options are "start colour size". The colour text runs to the end,
                        // but fromhex reads only its first seven characters, and the size comes
                        // from after the last space.
                        Point start = topointa(options.Substring(0, options.IndexOf(' ')));
                        int restLength = options.Length - (1 + options.IndexOf(' '));
                        Pen pen = new Pen(fromhex(options.Substring(options.IndexOf(' ') + 1, restLength)));
                        Size size = (Size) topointa(options.Substring(options.LastIndexOf(' ') + 1));
                        outpt.DrawRectangle(pen, new Rectangle(start, size));
                        pen.Dispose();
                        break;
                }
            }

            return Ret;

        }
        public Point topoint(string s)
        {
            // Expects "{x,y}": X is read from after the first character up to the comma, and Y
            // from the comma to '}'.
            return new Point { X = int.Parse(s.Substring(1, s.IndexOf(',')-1)), Y = int.Parse(s.Substring(s.IndexOf(',') + 1, s.IndexOf('}') - s.IndexOf(',') - 1)) };
        }

        public Point topointa(string s)
        {
            // Only the first matching operator is used, tested in the order + - * /. For example,
            // "{10,20}+{1,2}" gives (11,22).
            if (s.Contains('+'))
            {
                return addition(topoint(substring(0, s.IndexOf('+'),s)), topoint(substring(s.IndexOf("+") + 1, s.Length, s)));
            }
            else if (s.Contains('-'))
            {
                return minus(topoint(substring(0, s.IndexOf('-'), s)), topoint(substring(s.IndexOf("-") + 1, s.Length, s)));
            }
            else if (s.Contains('*'))
            {
                return multiply(topoint(substring(0, s.IndexOf('*'), s)), topoint(substring(s.IndexOf("*") + 1, s.Length, s)));
            }
            else if (s.Contains('/'))
            {
                return over(topoint(substring(0, s.IndexOf('/'), s)), topoint(substring(s.IndexOf("/") + 1, s.Length, s)));
            }
            else
            {
                return topoint(s);
            }
        }

        /// <summary>
        /// stop is exclusive, so this returns the characters from start to stop - 1.
        /// </summary>
        public string substring(int start, int stop, string s)
        {
            return s.Substring(start, stop - start);
        }
        public Point addition(Point left, Point right)
        {
            return new Point(left.X + right.X, left.Y + right.Y);
        }
        public Point minus(Point left, Point right)
        {
            return new Point(left.X - right.X, left.Y - right.Y);
        }
        public Point multiply(Point left, Point right)
        {
            return new Point(left.X * right.X, left.Y * right.Y);
        }
        public Point over(Point left, Point right)
        {
            // Integer division truncates per component, and a zero X or Y in right throws
            // DivideByZeroException.
            return new Point(left.X / right.X, left.Y / right.Y);
        }

        public int numin(string s, char c)
        {
            int ret = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == c)
                {
                    ret ++;
                }
            }
            return ret;
        }

        public enum state
        {
            Normal   = 0b0000,
            Over     = 0b0001,
            Down     = 0b1010,
            /// <summary>
            /// OverDown is the bitwise OR of Over and Down.
            /// </summary>
            OverDown = 0b1011,
        }

        public Theme(string s)
        {
        }

        public byte symbol(char s)
        {
            // 255 marks a character that is not an uppercase hex digit, so lowercase letters also
            // give 255.
            byte ret = 255;
            string lookup = "0123456789ABCDEF";
            for (int i = 0; i < 16; i++)
            {
                if (s == lookup[i]) { ret = (byte)i; }
            }
            return (ret);
        }
        public Color fromhex(string hex)
        {
            
            // # ## ## ##
            byte red    = f4to8(symbol(hex[1]), symbol(hex[2]));
            byte green  = f4to8(symbol(hex[3]), symbol(hex[4]));
            byte blue   = f4to8(symbol(hex[5]), symbol(hex[6]));

            // Index 0 is skipped as the '#'. The colour is fully opaque.
            return Color.FromArgb(red, green, blue);
        }

        public byte f4to8(byte n1, byte n2)
        {
            // 'A','3' gives 10*16+3 = 163. The byte cast keeps only the low 8 bits when symbol
            // returned 255.
            return (byte)(n1 * 0x10 + n2);
        }
        public char debol(byte i)
        {
            string s = "0123456789ABCDEF";
            return s[i];
        }
        /// <summary>
        /// Alpha is not written, so a round trip through fromhex comes back opaque.
        /// </summary>
        public string tohex(Color c)
        {
            char[] r = new char[6];
            byte[] tmp = f8to4(c.R);
            r[0] = debol(tmp[0]);
            r[1] = debol(tmp[1]);

            tmp = f8to4(c.G);
            r[2] = debol(tmp[0]);
            r[3] = debol(tmp[1]);

            tmp = f8to4(c.B);
            r[4] = debol(tmp[0]);
            r[5] = debol(tmp[1]);

            return ("#" + new string(r));
        }

        public byte[] f8to4(byte n1)
        {
            byte[] ret = new byte[2];
            // 163 splits into 10 and 3, the high and low hex digits that debol turns into "A3".
            ret[0] = (byte)(n1 / 0x10);
            ret[1] = (byte)(n1 % 0x10);
            return ret;
        }

    }
}
