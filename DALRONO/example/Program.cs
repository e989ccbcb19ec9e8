/*
 * Reads a script, a width, a height and an output path, renders the script into a bitmap of that
 * size and saves it as PNG.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using DALRONO;

if (args.Length < 4)
{
    Console.WriteLine("usage: dotnet run --project DALRONO/example -- \"<script>\" <width> <height> <out.png>");
    return;
}
new Theme(args[0]).compile(args[0], new Size(int.Parse(args[1]), int.Parse(args[2]))).Save(args[3], ImageFormat.Png);
Console.WriteLine(args[3]);
