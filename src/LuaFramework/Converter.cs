/*
 * Converts integer and floating-point values between host byte order and a fixed big-endian or
 * little-endian order. Each public GetBigEndian or GetLittleEndian overload checks
 * BitConverter.IsLittleEndian. It then either returns the value unchanged or passes it to the
 * private swapByteOrder overload for its type. Swapping twice restores the original value, so the
 * same call converts both into and out of the fixed order. The float overload has no swap of its
 * own; it reuses the int swap on the float's raw bits.
 */
using System;
using System.Text;
using System.Net.Sockets;
using UnityEngine;
using ICSharpCode.SharpZipLib.GZip;
using LitJson;

namespace LuaFramework
{
    public class Converter
    {
        #region Big Endian
		/// <summary>
		/// Converts the specified value and returns result
		/// as big endian. This method is the opposite of 
		/// GetLittleEndian!
		/// </summary>
        static public int GetBigEndian(int value)
        {
            // On a little-endian host the bytes must be reversed to get big-endian order, e.g.
            // 0x11223344 becomes 0x44332211.
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);
            return value;
        }

        static public ushort GetBigEndian(ushort value)
        {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);
            return value;
        }

        static public uint GetBigEndian(uint value)
        {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);
            return value;
        }

        static public long GetBigEndian(long value)
        {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);
            return value;
        }

        static public double GetBigEndian(double value)
        {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);
            return value;
        }

        static public float GetBigEndian(float value)
        {
            if (BitConverter.IsLittleEndian)
                return BitConverter.ToSingle(BitConverter.GetBytes(swapByteOrder(BitConverter.ToInt32(BitConverter.GetBytes(value), 0))), 0);
            return value;
        }

		/// <summary>
		/// Converts the specified value and returns result
		/// as little endian. This method is the opposite of 
		/// GetBigEndian!
		/// </summary>
        static public int GetLittleEndian(int value)
        {
            // Little-endian is already the host order here, so only big-endian hosts swap.
            if (BitConverter.IsLittleEndian)
                return value;
            return swapByteOrder(value);
        }

        static public uint GetLittleEndian(uint value)
        {
            if (BitConverter.IsLittleEndian)
                return value;
            return swapByteOrder(value);
        }

        static public ushort GetLittleEndian(ushort value)
        {
            if (BitConverter.IsLittleEndian)
                return value;
            return swapByteOrder(value);
        }

        static public double GetLittleEndian(double value)
        {
            if (BitConverter.IsLittleEndian)
                return value;
            return swapByteOrder(value);
        }
        #endregion

        #region  Use Byte Order
        private static int swapByteOrder(int value)
        {
            // Casting to uint keeps the shifts and masks in 32-bit unsigned arithmetic, and the
            // cast back restores the sign bit; e.g. -2 (0xFFFFFFFE) swaps to 0xFEFFFFFF, which is
            // -16777217.
            uint uvalue = (uint)value;
            // Each term moves one byte to its mirrored position, and the mask drops bits shifted
            // in from neighbours: the top byte moves down 24 bits, the second moves down 8, the
            // third moves up 8 and the low byte moves up 24.
            uint swapped = ((0x000000FF) & (uvalue >> 24) |
                       (0x0000FF00) & (uvalue >> 8) |
                       (0x00FF0000) & (uvalue << 8) |
                       (0xFF000000) & (uvalue << 24));
            return (int)swapped;
        }

        private static long swapByteOrder(long value)
        {
            ulong uvalue = (ulong)value;
            // Same pattern over eight bytes, where byte k moves to byte 7-k; e.g.
            // 0x0102030405060708 becomes 0x0807060504030201.
            ulong swapped = ((0x00000000000000FF) & (uvalue >> 56) |
                       (0x000000000000FF00) & (uvalue >> 40) |
                       (0x0000000000FF0000) & (uvalue >> 24) |
                       (0x00000000FF000000) & (uvalue >> 8) |
                       (0x000000FF00000000) & (uvalue << 8) |
                       (0x0000FF0000000000) & (uvalue << 24) |
                       (0x00FF000000000000) & (uvalue << 40) |
                       (0xFF00000000000000) & (uvalue << 56));
            return (long)swapped;
        }

        private static ushort swapByteOrder(ushort value)
        {
            // Shift binds tighter than &, so this is (0x00FF & (value >> 8)) | (0xFF00 & (value <<
            // 8)); e.g. 0x1234 becomes 0x3412. The ushort is promoted to int for the arithmetic,
            // hence the cast back.
            ushort swapped = (ushort)(((0x00FF) & value >> 8) |
            ((0xFF00) & value << 8));
            return swapped;
        }

        private static uint swapByteOrder(uint value)
        {
            uint swapped = ((0x000000FF) & (value >> 24) |
                       (0x0000FF00) & (value >> 8) |
                       (0x00FF0000) & (value << 8) |
                       (0xFF000000) & (value << 24));
            return swapped;
        }

        private static double swapByteOrder(double value)
        {
            // Doubles cannot be shifted, so the eight bytes from GetBytes are reversed in place
            // and reinterpreted as a double.
            byte[] swapped = BitConverter.GetBytes(value);
            Array.Reverse(swapped, 0, swapped.Length);
            return BitConverter.ToDouble(swapped, 0);
        }
        #endregion
    }
}
