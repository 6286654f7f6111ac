/*
 * Writes a tiny P16 program into a fresh temporary folder as three files sharing one base name.
 * prog.s is rebuilt from the listing's code lines, prog.lst holds the listing unchanged, and
 * prog.hex holds the given binary text, which defaults to HEX, so a test can pass other hex text
 * to get a binary that differs from the listing.
 */
using System;
using System.IO;

namespace p16dbg.Tests
{
    /// <summary>
    /// A small program's source, listing and binary, written in that order
    /// </summary>
    public static class TestProgram
    {
        public const string LISTING = @"P16 assembler listing
Sections
Index   Name            Address   Size
0       .text           0000      000A 10

Symbols
Name                    Type      Value       Section
start                   LABEL     0000 0      .text
sub                     LABEL     0008 8      .text

Code listing
   1           	    .text
   2 0000 01 60	start:  mov r1, #0
   3 0002 02 5C	        bl  sub
   4 0004 91 A0	        add r1, r1, #1
   5 0006 FF 5B	loop:   b   loop
   6 0008 0F 2C	sub:    mov pc, lr
";

        public const string HEX = ":0A0000000160025C91A0FF5B0F2C71\n:02800000123438\n:00000001FF\n";

        /// <returns>the source file's path</returns>
        public static string Write(string hex = HEX)
        {
            // A GUID folder name keeps each call's files apart; the folder is not removed here.
            string dir = Path.Combine(Path.GetTempPath(), "p16dbg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string src = Path.Combine(dir, "prog.s");
            string[] lines = LISTING.Split('\n');
            using (StreamWriter writer = new StreamWriter(src))
            {
                // Index 11 is the first code line after the Code listing heading, and the last
                // element is the empty string after the final newline. Each kept line is cut after
                // its first tab, so "   2 0000 01 60\tstart:  mov r1, #0" becomes "start:  mov r1,
                // #0".
                for (int i = 11; i < lines.Length - 1; i++)
                    writer.WriteLine(lines[i].Substring(lines[i].IndexOf('\t') + 1));
            }
            File.WriteAllText(Path.ChangeExtension(src, ".lst"), LISTING);
            File.WriteAllText(Path.ChangeExtension(src, ".hex"), hex);
            DateTime now = DateTime.Now;
            // The times step from two minutes old for the source to now for the binary, so each
            // file is newer than the one before it.
            File.SetLastWriteTime(src, now.AddMinutes(-2));
            File.SetLastWriteTime(Path.ChangeExtension(src, ".lst"), now.AddMinutes(-1));
            File.SetLastWriteTime(Path.ChangeExtension(src, ".hex"), now);
            return src;
        }
    }
}
