/*
 * Helpers for the installer: reading one length-prefixed file from the update server's socket,
 * turning enum members into their Description text for file names, and copying one stream into
 * another.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.ComponentModel;
using System.Reflection;


namespace SelmeRex
{
    public static class UsefulFunctions
    {
        #region Update client Using Function

        /// <summary>
        /// Function for getting file from server
        /// </summary>
        /// <param name="s">NetworkStream s</param>
        /// <returns>Get file in byte[], when write him bytes write file</returns>
        public static byte[] getFile(NetworkStream s)
        {
            // receive the file
            int bufferSize = 1024;
            int bytesRead = 0;
            byte[] buffer = new byte[4];
            int receivedBytes = 0;
            while (receivedBytes < 4)
            {
                // Read may return fewer bytes than requested, so the 4-byte size header is
                // gathered in a loop until it is complete.
                int headerBytes = s.Read(buffer, receivedBytes, 4 - receivedBytes);
                if (headerBytes <= 0)
                {
                    throw new InvalidDataException("The update server closed the connection before the file size");
                }
                receivedBytes += headerBytes;
            }
            // The size is decoded in the machine's byte order. On a little-endian machine, header
            // bytes 00 10 00 00 give 4096, which the loop below reads in chunks of at most 1024
            // bytes.
            int fileSize = BitConverter.ToInt32(buffer, 0);

            int leftBytesToRead = fileSize;
            byte[] dataByte = new byte[fileSize];
            while (leftBytesToRead > 0)
            {
                // Each read fills the next free offset. A size of zero skips the loop and returns
                // an empty array.
                int len = leftBytesToRead > bufferSize ? bufferSize : leftBytesToRead;
                receivedBytes = s.Read(dataByte, bytesRead, len);
                if (receivedBytes <= 0)
                {
                    throw new InvalidDataException("The update server closed the connection after " + bytesRead + " of " + fileSize + " bytes");
                }
                bytesRead += receivedBytes;
                leftBytesToRead -= receivedBytes;
            }
            return dataByte;
        }

        /// <summary>
        /// Function for using from Autoupdate
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            // For example, FileType.IconLike gives IconLike.bmp; a member without the attribute
            // gives its own name.
            return (attributes.Length > 0) ? attributes[0].Description : value.ToString();
        }
        #endregion

        #region New Input Loop System

        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[8 * 1024];
            int len;
            // Copies in 8 KiB chunks until Read returns 0; neither stream is flushed or closed
            // here.
            while ((len = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, len);
            }
        }
        #endregion
    }
}
