/*
 * Prints the six trigonometric values of an angle, a triangle built from it, a series sum and some
 * absolute values, then formats a block array and counts the bytes that are still non-zero.
 */
using System;
using Cosmos.Hardware.BlockDevice;
using QuicksilverNEXT;
using Math = QuicksilverNEXT.Math;

if (args.Length < 2)
{
    Console.WriteLine("usage: dotnet run --project QuicksilverNEXT/example -- <angle> <blocks>");
    return;
}
double theta = double.Parse(args[0]);
Console.WriteLine("cos " + Math.cos(theta) + ", sin " + Math.sin(theta) + ", tan " + Math.tan(theta) + ", cot " + Math.cot(theta) + ", sec " + Math.sec(theta) + ", csc " + Math.csc(theta));
// Passing legs 1 and tan(theta) makes theta the angle between the leg of length 1 and the third
// side.
Console.WriteLine(new triangle(1, Math.tan(theta)));
Console.WriteLine("calpi(1, 30) = " + Math.calpi(1, 30) + ", PI/2 = " + Math.PI / 2);
Console.WriteLine("abs: " + Math.abs(-5) + " " + Math.abs((Int16)(-7)) + " " + Math.abs(-9000000000L));

// Each block is 512 bytes, and the 0xFF fill lets any byte that format leaves unwritten show up in
// the count below.
byte[] blocks = new byte[int.Parse(args[1]) * 512];
Array.Fill(blocks, (byte)0xFF);
new qlsfs().format(new Partition(blocks, 512));
Console.WriteLine("non-zero bytes after format: " + Array.FindAll(blocks, b => b != 0).Length);
