/*
 * Holds an H.264 decoder configuration record, as laid out in ISO/IEC 14496-15, and converts it to
 * and from bytes. One constructor parses a byte array and the other takes the field values
 * directly; both fill the same fields. GetBytes writes the fields back in the order the parser
 * reads them: five fixed header bytes, then a count of sequence parameter sets, each with a
 * two-byte big-endian length, then a count of picture parameter sets laid out the same way. The
 * two counts are not stored but taken from the list sizes, so both lists must be set before the
 * counts or GetBytes are used.
 */
using System.Collections.Generic;
using System;

namespace WELRIREX.Crew.ISO.AVC
{
    public class AVCDecoderConfigurationRecord
    {
        /// <summary>
        /// This is the only version the parser accepts and the only one GetBytes writes.
        /// </summary>
        public const byte configurationVersion = 1;
        private byte _AVCProfileIndication, _profile_compatibility, _AVCLevelIndication;
        private byte _lengthSizeMinusOne;

        private List<byte[]> _sequenceParameterSetNALUnits;
        private List<byte[]> _pictureParameterSetNALUnits;

        public byte AVCProfileIndication { get { return _AVCProfileIndication; } set { _AVCProfileIndication = value; } }
        public byte profile_compatibility { get { return _profile_compatibility; } set { _profile_compatibility = value; } }
        public byte AVCLevelIndication { get { return _AVCLevelIndication; } set { _AVCLevelIndication = value; } }
        public byte lengthSizeMinusOne { get { return _lengthSizeMinusOne; } set { _lengthSizeMinusOne = value; } }
        /// <summary>
        /// Derived from the list count and truncated to a byte, so reading it throws
        /// NullReferenceException while the list is null.
        /// </summary>
        public byte numOfSequenceParameterSets { get { return (byte)sequenceParameterSetNALUnits.Count; } }
        public List<byte[]> sequenceParameterSetNALUnits { get { return _sequenceParameterSetNALUnits; } set { _sequenceParameterSetNALUnits = value; } }
        public byte numOfPictureParameterSets { get { return (byte)pictureParameterSetNALUnits.Count; } }
        public List<byte[]> pictureParameterSetNALUnits { get { return _pictureParameterSetNALUnits; } set { _pictureParameterSetNALUnits = value; } }

        /// <summary>
        /// Reads from index 0 with no length checks beyond array bounds, so a truncated array ends
        /// in IndexOutOfRangeException or an ArgumentException from the block copy.
        /// </summary>
        public AVCDecoderConfigurationRecord(byte[] data)
        {
            if (data[0] != AVCDecoderConfigurationRecord.configurationVersion)
                throw new Exception("Invalid configurationVersion value in AVCDecoderConfigurationRecord!");

            UInt16 length;
            byte[] bytes;
            int indexOfData = 0;

            AVCProfileIndication = data[1];
            profile_compatibility = data[2];
            AVCLevelIndication = data[3];
            // The six high reserved bits are ones in the format, so XOR with 0xfc leaves the
            // two-bit length size; for example, 0xFF gives 3.
            lengthSizeMinusOne = (byte)(0xfc ^ data[4]);
            indexOfData += 5;

            // The top three bits are reserved ones, so XOR with 0xe0 leaves the five-bit count;
            // for example, 0xE1 gives 1. This local hides the property of the same name.
            byte numOfSequenceParameterSets = (byte)(0xe0 ^ data[indexOfData]);
            indexOfData += 1;
            sequenceParameterSetNALUnits = new List<byte[]>();
            for (byte i = 0; i < numOfSequenceParameterSets; i++)
            {
                // The length is a two-byte big-endian value, so 0x00 0x19 gives 25. The index then
                // moves past both the length and the copied bytes.
                length = (UInt16)(data[indexOfData] * 256 + data[indexOfData + 1]);
                bytes = new byte[length];
                indexOfData += 2;
                Buffer.BlockCopy(data, indexOfData, bytes, 0, bytes.Length);
                indexOfData += bytes.Length;
                sequenceParameterSetNALUnits.Add(bytes);
            }

            // The PPS count uses the whole byte with no reserved bits, so it is taken as is.
            byte numOfPictureParameterSets = data[indexOfData];
            indexOfData += 1;
            pictureParameterSetNALUnits = new List<byte[]>();
            for (byte i = 0; i < numOfPictureParameterSets; i++)
            {
                length = (UInt16)(data[indexOfData] * 256 + data[indexOfData + 1]);
                bytes = new byte[length];
                indexOfData += 2;
                Buffer.BlockCopy(data, indexOfData, bytes, 0, bytes.Length);
                indexOfData += bytes.Length;
                pictureParameterSetNALUnits.Add(bytes);
            }
        }

        /// <summary>
        /// Stores the two lists by reference, so later changes to them appear in GetBytes output.
        /// </summary>
        public AVCDecoderConfigurationRecord(byte AVCProfileIndication, byte profile_compatibility, byte AVCLevelIndication, byte lengthSizeMinusOne, 
            List<byte[]> sequenceParameterSetNALUnits, List<byte[]> pictureParameterSetNALUnits)
        {
            this.AVCProfileIndication = AVCProfileIndication;
            this.profile_compatibility = profile_compatibility;
            this.AVCLevelIndication = AVCLevelIndication;
            this.lengthSizeMinusOne = lengthSizeMinusOne;
            this.sequenceParameterSetNALUnits = sequenceParameterSetNALUnits;
            this.pictureParameterSetNALUnits = pictureParameterSetNALUnits;
        }

        public byte[] GetBytes()
        {
            // Only 0, 1 and 3 pass, meaning NAL length fields of 1, 2 or 4 bytes.
            List<byte> validLengths = new List<byte>();
            validLengths.Add(0);
            validLengths.Add(1);
            validLengths.Add(3);
            if(!validLengths.Contains(lengthSizeMinusOne))
                throw new Exception("Invalid lengthSizeMinusOne value in AVCDecoderConfigurationRecord!");

            // 31 is the most the five-bit SPS count can hold; the PPS count has a full byte, so
            // its limit is 255.
            if(sequenceParameterSetNALUnits.Count > 31)
                throw new Exception("Invalid sequenceParameterSetNALUnits count in AVCDecoderConfigurationRecord!");
            if(pictureParameterSetNALUnits.Count > 255)
                throw new Exception("Invalid pictureParameterSetNALUnits count in AVCDecoderConfigurationRecord!");

            // For one 25-byte SPS and one 4-byte PPS, the size is 5 + 1 + (2+25) + 1 + (2+4) = 40
            // bytes.
            int size = 5;
            // numOfSequenceParameterSets
            size++;
            for (int i = 0; i < numOfSequenceParameterSets; i++)
                size += (2 + sequenceParameterSetNALUnits[i].Length);
                // sequenceParameterSetLength
                // sequenceParameterSetNALUnit
            // numOfPictureParameterSets 
            size++;
            for (int i = 0; i < numOfPictureParameterSets; i++)
                size += (2 + pictureParameterSetNALUnits[i].Length);
                // pictureParameterSetLength
                // pictureParameterSetNALUnit

            byte[] result = new byte[size];
            int indexOfResult = 0;

            result[0] = AVCDecoderConfigurationRecord.configurationVersion;
            result[1] = AVCProfileIndication;
            result[2] = profile_compatibility;
            result[3] = AVCLevelIndication;
            // Puts the six reserved one-bits back around the length size; for example, 3 becomes
            // 0xFF.
            result[4] = (byte)(0xfc ^ lengthSizeMinusOne);
            indexOfResult += 5;

            // Sets the three reserved bits above the count checked to be at most 31; one SPS gives
            // 0xE1.
            result[indexOfResult] = (byte)(0xe0 ^ numOfSequenceParameterSets); // number of sequence Parameter Set NALs
            indexOfResult += 1;
            for (byte i = 0; i < numOfSequenceParameterSets; i++)
            {
                // The length is written big-endian as high byte then low byte, so 300 gives 0x01
                // 0x2C.
                result[indexOfResult] = (byte)(sequenceParameterSetNALUnits[i].Length / 256);
                result[indexOfResult + 1] = (byte)(sequenceParameterSetNALUnits[i].Length % 256);
                indexOfResult += 2;
                Buffer.BlockCopy(sequenceParameterSetNALUnits[i], 0, result, indexOfResult, sequenceParameterSetNALUnits[i].Length);
                indexOfResult += sequenceParameterSetNALUnits[i].Length;
            }

            result[indexOfResult] = numOfPictureParameterSets; // number of picture Parameter Set NALs
            indexOfResult += 1;
            for (byte i = 0; i < numOfPictureParameterSets; i++)
            {
                result[indexOfResult] = (byte)(pictureParameterSetNALUnits[i].Length / 256);
                result[indexOfResult + 1] = (byte)(pictureParameterSetNALUnits[i].Length % 256);
                indexOfResult += 2;
                Buffer.BlockCopy(pictureParameterSetNALUnits[i], 0, result, indexOfResult, pictureParameterSetNALUnits[i].Length);
                indexOfResult += pictureParameterSetNALUnits[i].Length;
            }

            return result;
        }
    }
}
