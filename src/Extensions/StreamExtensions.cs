/*
 * Reads, hashes, parses and deserializes stream content. ToBytes and BytesReadToEnd read seekable
 * streams from position 0 and put the caller's position back afterwards. ReadExactly, GetMD5Hash
 * and XMLDeserialize consume from the current position. ReadCSVToTheEnd and GetStreamStrContent
 * rewind to the start through Reset once they finish.
 */
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace VelneRa.Common.Library.Extensions;

public static class StreamExtensions
{
    public static string ToBase64(this Stream aStream) => Convert.ToBase64String(aStream.ToBytes());

    public static byte[] ToBytes(this Stream aStream)
    {
        long? lPositionToRestore = null;

        // A seekable stream is read from position 0 whatever the current position is, then the
        // caller's position is restored afterwards. Any other stream is read from where it stands.
        if (aStream != null && aStream.CanSeek)
        {
            lPositionToRestore = aStream.Position;
            aStream.Position = 0;
        }
        else if (aStream == null)
        {
            // A null stream yields 64 zero bytes, not an empty array, so ToBase64 of null returns
            // a non-empty string.
            byte[] lEmptyBytes = new byte[64];
            Array.Clear(lEmptyBytes, 0, lEmptyBytes.Length);
            return lEmptyBytes;
        }
        try
        {
            using (var ms = new MemoryStream())
            {
                aStream.CopyTo(ms);
                return ms.ToArray();
            }
        }
        finally
        {
            if (aStream.CanSeek)
                aStream.Position = lPositionToRestore.Value;
        }
    }

    public static Stream Reset(this Stream aStream)
    {
        aStream.Seek(0, SeekOrigin.Begin);
        return aStream;
    }

    /// <summary>
    /// Hashes from the current position to the end and leaves the stream there; the digest is
    /// returned as Base64, not hex.
    /// </summary>
    public static string GetMD5Hash(this Stream aStream)
    {
        using (MD5 md5 = MD5.Create())
            return Convert.ToBase64String(md5.ComputeHash(aStream));
    }

    /// <summary>
    /// MachineKeySet stores any private key in the machine key store instead of the user profile.
    /// </summary>
    public static System.Security.Cryptography.X509Certificates.X509Certificate2 ReadCertificate(this Stream aCertificate, string aPassword)
        => new(aCertificate.ToBytes(), aPassword, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.MachineKeySet);

    /// <summary>
    /// Compares the next four bytes against a fixed signature; a stream with fewer than four bytes
    /// left throws EndOfStreamException rather than returning false.
    /// </summary>
    public static bool IsValidPDF(this Stream aPdfStream)
        => new byte[] { 0x25, 0x50, 0x44, 0x46 }.SequenceEqual(aPdfStream.ReadExactly(4));

    /// <summary>
    /// Read may return fewer bytes than asked, so the loop keeps reading into the unfilled tail
    /// until aCount bytes arrive; a zero return means the stream ended early.
    /// </summary>
    public static byte[] ReadExactly(this Stream aStream, int aCount)
    {
        byte[] oBuffer = new byte[aCount];

        int lOffset = 0;
        while (lOffset < aCount)
        {
            int lRead = aStream.Read(oBuffer, lOffset, aCount - lOffset);
            if (lRead == 0)
                throw new EndOfStreamException();

            lOffset += lRead;
        }

        return oBuffer;
    }

    public static IList<string[]> ReadCSVToTheEnd(this Stream aFileStream, bool aHasHeader = false, string aExpectedHeader = "", bool aKeepHeader = false, bool aInsertHeader = false, char aSeparator = ';')
    {
        using (StreamReader reader = new(aFileStream, Encoding.UTF8))
        {
            try
            {
                IList<string[]> CsvContent = new List<string[]>();

                if (!aHasHeader && aInsertHeader && !string.IsNullOrWhiteSpace(aExpectedHeader))
                    CsvContent.Add(aExpectedHeader.Split(aSeparator));

                while (!reader.EndOfStream)
                {
                    if (aHasHeader)
                    {
                        string lHeader = reader.ReadLine();
                        // Both sides are upper-cased, so the comparison ignores case and a kept
                        // header is stored upper-cased; an empty expected header skips the check.
                        lHeader = lHeader.ToUpper();
                        aExpectedHeader = aExpectedHeader.ToUpper();

                        if (!string.IsNullOrWhiteSpace(aExpectedHeader) && !lHeader.Equals(aExpectedHeader))
                            throw new Exception(@$"CSV File Stream{Environment.NewLine} parse error:
                                               - Header read differs from Expected Header: {aExpectedHeader}{Environment.NewLine}
                                               - Header read: {lHeader}");
                        else if (aKeepHeader)
                            CsvContent.Add(lHeader.Split(aSeparator));

                        // The header check runs only on the first pass of the loop, and the loop
                        // then checks for the end again before reading a row.
                        aHasHeader = false;
                        continue;
                    }

                    string lRow = reader.ReadLine();
                    // Comma rows go through PreserveCommaBetweenQuotes with ";" and are then split
                    // on ';' rather than on the comma.
                    if (aSeparator == ',')
                    {
                        lRow = lRow.PreserveCommaBetweenQuotes(";");
                        CsvContent.Add(lRow.Split(';'));
                    }
                    else
                        CsvContent.Add(lRow.Split(aSeparator));
                }

                return CsvContent;
            }
            finally
            {
                // The stream is rewound before the reader is disposed, since disposing a
                // StreamReader also closes the stream it wraps.
                aFileStream.Reset();
                reader.Dispose();
            }
        }
    }

    public static T XMLDeserialize<T>(this Stream aStream, string aNamespace = "") where T : class
    {
        XmlSerializer serializer = new(typeof(T), aNamespace);
        return serializer.Deserialize(aStream) as T;
    }

    public static string GetStreamStrContent(this Stream aStream, bool aEmptyIfNotFound = false)
    {
        try
        {
            if (aStream.IsNull() && aEmptyIfNotFound)
                return string.Empty;

            return new StreamReader(aStream).ReadToEnd();
        }
        catch
        {
            // With aEmptyIfNotFound set, any read failure yields an empty string; otherwise the
            // exception propagates, and either way a non-null stream is rewound to 0.
            if (!aEmptyIfNotFound)
                throw;

            return string.Empty;
        }
        finally
        {
            aStream?.Reset();
        }
    }

    public static byte[] BytesReadToEnd(this Stream aStream)
    {
        long originalPosition = 0;

        if (aStream.CanSeek)
        {
            originalPosition = aStream.Position;
            aStream.Position = 0;
        }

        try
        {
            byte[] readBuffer = new byte[4096];

            int totalBytesRead = 0;
            int bytesRead;

            // Each read fills the buffer from totalBytesRead onward; once it is full, a single
            // probe byte decides whether to grow.
            while ((bytesRead = aStream.Read(readBuffer, totalBytesRead, readBuffer.Length - totalBytesRead)) > 0)
            {
                totalBytesRead += bytesRead;

                // For a 5000-byte stream, 4096 bytes fill the buffer and the probe returns byte
                // 4097. The buffer then doubles to 8192 holding 4097, the next read adds 903, and
                // the trim returns 5000 bytes. For exactly 4096 bytes the probe gives -1, and the
                // next Read asks for 0 bytes, returns 0 and ends the loop.
                if (totalBytesRead == readBuffer.Length)
                {
                    int nextByte = aStream.ReadByte();
                    if (nextByte != -1)
                    {
                        byte[] temp = new byte[readBuffer.Length * 2];
                        Buffer.BlockCopy(readBuffer, 0, temp, 0, readBuffer.Length);
                        Buffer.SetByte(temp, totalBytesRead, (byte)nextByte);
                        readBuffer = temp;
                        totalBytesRead++;
                    }
                }
            }

            byte[] buffer = readBuffer;
            if (readBuffer.Length != totalBytesRead)
            {
                buffer = new byte[totalBytesRead];
                Buffer.BlockCopy(readBuffer, 0, buffer, 0, totalBytesRead);
            }
            return buffer;
        }
        finally
        {
            if (aStream.CanSeek)
                aStream.Position = originalPosition;
        }
    }
}
