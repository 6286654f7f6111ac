/*
 * Reads an assembler listing into the debugger's tables and writes an Intel HEX file to the
 * target's memory. LoadListFile reads line by line and switches block on each title line.
 * LoadBinaryFile parses and checks every record, sends each data record through
 * LowLevelOperations.WriteMemory, and reports progress after each one. A malformed number in
 * either file throws from the parse calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace p16dbg.LogicLayer
{
    /// <summary>
    /// Reads the list and binary files of a program
    /// </summary>
    public static class LogicOperations
    {
        private const string SECTIONS_TITLE = "Sections";
        private const string SYMBOLS_TITLE = "Symbols";
        private const string CODE_TITLE = "Code listing";

        private enum ListBlock { Header, Sections, Symbols, Code }

        /// <summary>
        /// Fills the tables from a listing: the Sections, Symbols and Code listing blocks, each
        /// started by its title line; the lines before Sections are skipped.
        /// </summary>
        public static void LoadListFile(Stream stream, List<Section> sections, List<Symbol> symbols, Dictionary<ushort, byte> byteCodes,
            Dictionary<ushort, int> addressToLine, Dictionary<int, ushort> lineToAddress, List<int> breakableLines)
        {
            ListBlock block = ListBlock.Header;
            bool columnTitles = false;
            StreamReader reader = new StreamReader(stream);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string title = line.Trim();
                if (block != ListBlock.Code && (title == SECTIONS_TITLE || title == SYMBOLS_TITLE || title == CODE_TITLE))
                {
                    block = title == SECTIONS_TITLE ? ListBlock.Sections : title == SYMBOLS_TITLE ? ListBlock.Symbols : ListBlock.Code;
                    // The Sections and Symbols titles are followed by a line of column titles
                    columnTitles = block != ListBlock.Code;
                    continue;
                }
                // Blank lines are skipped before the column-title check, so a blank line after a
                // title does not take the place of the column titles.
                if (block == ListBlock.Header || title.Length == 0)
                    continue;
                if (columnTitles)
                {
                    columnTitles = false;
                    continue;
                }

                string[] fields;
                switch (block)
                {
                    case ListBlock.Sections:
                        fields = Split(line);
                        sections.Add(new Section { Index = int.Parse(fields[0]), Name = fields[1], Address = ParseHex16(fields[2]), Size = ParseHex16(fields[3]) });
                        break;
                    case ListBlock.Symbols:
                        fields = Split(line);
                        // The fifth field, when present, is the section; the fourth field is not
                        // read.
                        symbols.Add(new Symbol { Name = fields[0], Type = fields[1], Value = ParseHex16(fields[2]), Section = fields.Length > 4 ? fields[4] : string.Empty });
                        break;
                    default:
                        // Line number, then address and bytes for a line that emits code, then a
                        // tab and the source text
                        int tab = line.IndexOf('\t');
                        // Only the text before the first tab is split, so the source text adds no
                        // fields. For example, "12 0100 0A 2B" gives line index 11 and address
                        // 0x0100, with 0x0A at 0x0100 and 0x2B at 0x0101.
                        fields = Split(tab < 0 ? line : line.Substring(0, tab));
                        int lineIdx = int.Parse(fields[0]) - 1;
                        // A line with fewer than three fields emits no bytes, so it is neither
                        // breakable nor mapped.
                        if (fields.Length < 3)
                            break;
                        ushort address = ParseHex16(fields[1]);
                        breakableLines.Add(lineIdx);
                        addressToLine[address] = lineIdx;
                        lineToAddress[lineIdx] = address;
                        for (int i = 2; i < fields.Length; i++)
                            byteCodes[(ushort)(address + i - 2)] = byte.Parse(fields[i], NumberStyles.HexNumber);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes an Intel HEX file (data and end-of-file records) to the target's memory. The
        /// whole file is checked before anything is written.
        /// </summary>
        public static void LoadBinaryFile(Stream stream)
        {
            List<KeyValuePair<ushort, byte[]>> records = new List<KeyValuePair<ushort, byte[]>>();
            StreamReader reader = new StreamReader(stream);
            string line;
            int lineNumber = 0;
            while ((line = reader.ReadLine()) != null)
            {
                lineNumber++;
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                byte[] record = ParseHexRecord(line, lineNumber);
                // An end-of-file record, type 1, stops reading, and lines after it are not parsed.
                if (record[3] == 0x01)
                    break;
                byte[] data = new byte[record[0]];
                Array.Copy(record, 4, data, 0, data.Length);
                // The address is byte 1 as the high byte and byte 2 as the low byte; record bytes
                // 02 01 00 00 give two data bytes at 0x0100.
                records.Add(new KeyValuePair<ushort, byte[]>((ushort)((record[1] << 8) | record[2]), data));
            }

            for (int i = 0; i < records.Count; i++)
            {
                LowLevelOperations.WriteMemory(records[i].Key, records[i].Value);
                // Integer division of the finished count: with 3 records it reports 33, 66 and
                // 100.
                LowLevelOperations.OnProgressChanged((i + 1) * 100 / records.Count);
            }
            // An empty file still reports 100, so progress reaches its end.
            if (records.Count == 0)
                LowLevelOperations.OnProgressChanged(100);
        }

        /// <summary>
        /// A record's bytes: count, address high and low, type, data and checksum
        /// </summary>
        private static byte[] ParseHexRecord(string line, int lineNumber)
        {
            string error = "Invalid record at line " + lineNumber + " of the binary file";
            // A record needs a colon, at least five bytes (count, two address bytes, type and
            // checksum) written as 10 hex digits, and an odd length, so the digits pair into whole
            // bytes.
            if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0)
                throw new FormatException(error);
            byte[] record = new byte[(line.Length - 1) / 2];
            int sum = 0;
            for (int i = 0; i < record.Length; i++)
            {
                if (!byte.TryParse(line.Substring(1 + 2 * i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out record[i]))
                    throw new FormatException(error);
                sum += record[i];
            }
            // A record with N data bytes has N+5 bytes in all, so 2 data bytes give 7; only types
            // 0 and 1 pass.
            if (record.Length != record[0] + 5 || (record[3] != 0x00 && record[3] != 0x01))
                throw new FormatException(error);
            // The checksum makes all bytes sum to zero modulo 256: bytes 02 01 00 00 12 34 sum to
            // 0x49, so the checksum must be 0xB7.
            if ((sum & 0xFF) != 0)
                throw new FormatException("Wrong checksum at line " + lineNumber + " of the binary file");
            return record;
        }

        private static string[] Split(string line)
        {
            // Empty entries are dropped, so a run of spaces or tabs counts as one separator.
            return line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static ushort ParseHex16(string text)
        {
            // HexNumber takes no 0x prefix, and a value above FFFF throws OverflowException.
            return ushort.Parse(text, NumberStyles.HexNumber);
        }
    }
}
