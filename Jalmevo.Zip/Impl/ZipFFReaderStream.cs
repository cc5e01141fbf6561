using System;
using System.IO;
using System.Diagnostics;
using System.Linq;

namespace Jalmevo.Zip.Impl
{
    /// <summary>
    /// Извлекает из zip-компрессированного потока данных первый файл.
    /// 
    /// Ограничение: поддерживается чтение только первого файла PKzip потока.
    /// </summary>
    /// <remarks>
    /// Алгоритм чтения выполняется по типу кеша.
    /// Полагаемся на то, что данные считываются порциями по 4Кб (размер кластера) -- 
    /// инициализированный пользователем буфер размером по умолчанию 4Кб
    /// 
    /// 1) Таким образом читаются данные размером 4096 байт с буффером смещения в 4096 байт.
    /// Доступный для чтения буфер равным 8192 байт. 
    /// 
    /// 2) Для того, чтобы определить конец данных PKzip просматривается 16-байтовый кеш данных (_checkBuffer), 
    /// длинны 16 байт (_peekBuffer).
    /// 
    /// 3) Длина файла в этом случае определяется как 
    /// FileLength = _currentPosition -- 4 + BytesReceived, так как в кеше могли находится
    /// байты сигнатуры конца данных.
    /// 
    /// 4) Таким образом чтение выполняется до тех пор, пока не будут переданы все данные
    /// потока. PKzip не знает о длине данных. Поэтому читатель выполняет чтение 
    /// данных до тех пор, пока чтение заархивированных данных не может быть выполнено.
    /// 
    /// 5) Так как данные возвращается поциями по 4096 байт, определить окончание 
    /// чтения данных и буферизовать размер данных невозможно. Поэтому чтение
    /// данных ведется с 20 байт смещением то тех пор, пока не будут считаны все данные.
    /// Таким образом, финальное чтение будет содержать сигнатуру окончания данных.
    /// </remarks>
    public class ZipFFReaderStream : Stream
    {
        private readonly byte[] FileDescriptorSignature = new byte[] { 0x50, 0x4b, 0x07, 0x08 };
        private readonly int CrcFieldLength = 4;
        private readonly int CompressedSizeFieldLength = 4;
        const short GeneralPurposeFileSizeNotKnownFlag = 8;

        byte[] _checkBuffer = new byte[0];
        byte[] _peekBuffer;
        int _peekBufferCount;

        private long _currentPosition;

        readonly Stream inputStream;

        long dataLength;

        bool _fileSizeUnknown;

        /// <summary>
        /// Формирует поток, который можно использовать для чтения первого файла zip-формата.
        /// Если первый файл zip-формата компрессирован, возвращает компрессирующий поток данных,
        /// </summary>
        /// <param name="input">Входной zip-поток.</param>
        /// <returns>Компрессирующий поток первого файла, .</returns>
        /// <remarks>
        /// В том случае, если zip-формат построен не известной нам разработчику 
        /// реализации новых OutStreamZip, возвращаемый поток будет некорректным.
        /// </remarks>
        public static Stream Extract(Stream input)
        {
            var zipStream = new ZipFFReaderStream(input);

            if (!zipStream.IsCompressed)
            {
                return zipStream;
            }

            var deflateStream = new System.IO.Compression.DeflateStream(zipStream, System.IO.Compression.CompressionMode.Decompress);
            return deflateStream;
        }

        private ZipFFReaderStream(Stream zipStream)
        {
            if (zipStream == null)
            {
                throw new ArgumentNullException("zipStream");
            }

            this.inputStream = zipStream;

            byte[] signature = new byte[4];
            ReadFully(zipStream, signature);

            // "PKZip version needed to extract (minimum)"
            byte[] versionNeeded = new byte[2];
            ReadFully(zipStream, versionNeeded);

            // "General purpose bit flag"
            byte[] flagBytes = new byte[2];
            ReadFully(zipStream, flagBytes);
            Int16 flag = BitConverter.ToInt16(flagBytes, 0);

            _fileSizeUnknown = 0 != (flag & GeneralPurposeFileSizeNotKnownFlag);

            // "Compression method"
            byte[] compressionMethodBytes = new byte[2];
            ReadFully(zipStream, compressionMethodBytes);
            Int16 compressionMethod = BitConverter.ToInt16(compressionMethodBytes, 0);

            IsCompressed = compressionMethod == 8;

            switch (compressionMethod)
            {
                // 0x00 The file is stored (no compression) 
                // 0x08 The file is Deflated 
                case 0:
                case 8:
                    {
                        // Skip the following 3 headers
                        // "File last modification time", 
                        // "File last modification date", 
                        // "CRC-32 of uncompressed data"
                        ReadFully(zipStream, new byte[8]);

                        byte[] compressedSizeBytes = new byte[4];
                        ReadFully(zipStream, compressedSizeBytes);
                        dataLength = BitConverter.ToInt32(compressedSizeBytes, 0);

                        // Skip the following 
                        // "Uncompressed size"
                        ReadFully(zipStream, new byte[4]);

                        // Get File name length
                        byte[] fileNameLengthBytes = new byte[2];
                        ReadFully(zipStream, fileNameLengthBytes);
                        Int16 fileNameLength = BitConverter.ToInt16(fileNameLengthBytes, 0);

                        // Get extra field length
                        byte[] extraFieldLengthBytes = new byte[2];
                        ReadFully(zipStream, extraFieldLengthBytes);
                        Int16 extraFieldLength = BitConverter.ToInt16(extraFieldLengthBytes, 0);

                        // Skip file name and extra field
                        ReadFully(zipStream, new byte[fileNameLength + extraFieldLength]);

                        if (_fileSizeUnknown)
                        {
                            dataLength = Int64.MaxValue; // Читаем данные до тех пор пока возможно

                            _peekBuffer = new byte[FileDescriptorSignature.Length + CrcFieldLength + CompressedSizeFieldLength];
                        }
                    }
                    break;
                default:
                    // 0x01 The file is Shrunk 
                    // 0x02 The file is Reduced with compression factor 1 
                    // 0x03 The file is Reduced with compression factor 2 
                    // 0x04 The file is Reduced with compression factor 3 
                    // 0x05 The file is Reduced with compression factor 4 
                    // 0x06 The file is Imploded 
                    // 0x07 Reserved for Tokenizing compression algorithm 
                    // 0x09 Reserved for enhanced Deflate 
                    // 0x0A PKWARE Data Compression Library Imploding (old IBM TERSE) 
                    // 0x0B Reserved by PKWARE 
                    // 0x0C File is compressed using BZIP2 algorithm 
                    // 0x0D Reserved by PKWARE 
                    // 0x0E LZMA (EFS) 
                    // 0x0F Reserved by PKWARE 
                    // 0x10 Reserved by PKWARE 
                    // 0x11 Reserved by PKWARE 
                    // 0x12 File is compressed using IBM TERSE (new) 
                    // 0x13 IBM LZ77 z Architecture (PFS) 
                    // 0x60 U.S. Robotics Rbcrypt (unsupported) 
                    // 0x61 ZipCrypto-ED (unsupported) 
                    // 0x62 ICC (unsupported) 
                    // 0x63 Aware (unsupported) 
                    throw new NotSupportedException("метод компрессии не поддерживается: " + compressionMethod);
            }
        }

        /// <summary>
        /// Читает из потока весь буфер: поток (например, сетевой) может вернуть меньше запрошенного.
        /// </summary>
        /// <returns>Количество прочитанных байт; меньше длины буфера только в конце потока.</returns>
        private static int ReadFully(Stream stream, byte[] buffer)
        {
            int read = 0;
            int received;
            while (read < buffer.Length && (received = stream.Read(buffer, read, buffer.Length - read)) > 0)
            {
                read += received;
            }
            return read;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            count = (int)Math.Min(count, dataLength - this._currentPosition);
            if (count == 0)
            {
                return 0;
            }

            if (_fileSizeUnknown)
            {
                return ReadWithDataLengthUnknown(buffer, offset, count);
            }
            else
            {
                return ReadWithDataLengthKnown(buffer, offset, count);
            }
        }

        /// <summary>
        /// Читает данные из потока. Используется, когда длина данных определена.
        /// В этом случае данные читаются из потока напрямую. 
        /// </summary>
        /// <param name="buffer">Буфер чтения данных потока.</param>
        /// <param name="offset">Смещение начала чтения данных из потока в буфер.</param>
        /// <param name="count">Количество байт чтения.</param>
        int ReadWithDataLengthKnown(byte[] buffer, int offset, int count)
        {
            Debug.Assert(!_fileSizeUnknown);

            int bytesReceived = inputStream.Read(buffer, offset, count);
            this._currentPosition += bytesReceived;

            return bytesReceived;
        }

        /// <summary>
        /// Читает данные из потока. Используется, когда длина данных не определена.
        /// В этом случае чтение данных ведется до последних 16 байт потока. 
        /// </summary>
        /// <param name="buffer">Буфер чтения данных потока.</param>
        /// <param name="offset">Смещение начала чтения данных из потока в буфер.</param>
        /// <param name="count">Количество байт чтения.</param>
        /// <returns>Длина прочитанных данных.</returns>
        int ReadWithDataLengthUnknown(byte[] buffer, int offset, int count)
        {
            Debug.Assert(_fileSizeUnknown);

            int bytesReceived = 0;
            int readingOffset = offset;
            int readingCount = count;

            if (_peekBufferCount > 0)
            {
                // Копируем данные из буфера кеша предварительно прочитанных данных
                Array.Copy(_peekBuffer, 0, buffer, offset, _peekBufferCount);

                bytesReceived = _peekBufferCount;

                // смещаем буфер
                readingOffset += _peekBufferCount;
                readingCount -= _peekBufferCount;
                _peekBufferCount = 0;
            }

            int readyBytes = inputStream.Read(buffer, readingOffset, readingCount);
            bytesReceived += readyBytes;

            bytesReceived = RemoveDataDescriptorSignature(buffer, offset, bytesReceived);

            this._currentPosition += bytesReceived;

            return bytesReceived;
        }

        /// <summary>
        /// Удаляет из принятых данных последние 16 байт данных PKzip, если это данные.
        /// </summary>
        /// <param name="buffer">Буфер данных.</param>
        /// <param name="offset">Смещение в буфере данных.</param>
        /// <param name="bytesReceived">Количество байт в буфере данных.</param>
        /// <returns>Количество байт в смещении в буфере данных.</returns>
        private int RemoveDataDescriptorSignature(byte[] buffer, int offset, int bytesReceived)
        {
            if (bytesReceived == 0)
            {
                return bytesReceived;
            }

            int peekedCount = ReadFully(inputStream, _peekBuffer);
            _peekBufferCount = peekedCount;

            int bufferOffset = offset + bytesReceived;
            int checkBufferCount = bufferOffset + peekedCount;
            int bytesWithPeakReceived = bytesReceived + peekedCount;

            if (_checkBuffer.Length < checkBufferCount)
            {
                _checkBuffer = new byte[checkBufferCount];
            }

            Array.Copy(buffer, offset, _checkBuffer, offset, bytesReceived);
            Array.Copy(_peekBuffer, 0, _checkBuffer, bufferOffset, peekedCount);

            int descriptorIndex = FindDataDescriptorSignatureIndex(_checkBuffer, offset, bytesWithPeakReceived);

            if (-1 != descriptorIndex)
            {
                if (descriptorIndex < offset)
                {
                    throw new InvalidOperationException(String.Format(
                        "Найдена сигнатура конца файла за пределами смещения буфера приема. " +
                        "[descriptorIndex={0}, offset={1}, bytesWithPeakReceived={2}, _checkBuffer.Length={3}]", 
                        descriptorIndex, offset, bytesWithPeakReceived, _checkBuffer.Length));
                }

                // длина данных файла до сигнатуры
                long fileDataLength = _currentPosition + descriptorIndex - offset;

                if (!IsValidDataDescriptorSignature(_checkBuffer, descriptorIndex, fileDataLength))
                {
                    return bytesReceived;
                }

                // Длина принятого буфера
                if (descriptorIndex < bufferOffset)
                {
                    bytesReceived = descriptorIndex - offset;
                }

                dataLength = this._currentPosition + bytesReceived;

                return bytesReceived;
            }

            return bytesReceived;
        }

        /// <summary>
        /// Проверяет, является ли сигнатура файлом окончания данных PkZip,
        /// путем сравнения длины файла в контроллере и размера файла из сигнатуры.
        /// </summary>
        /// <param name="checkBuffer">Буфер данных.</param>
        /// <param name="descriptorIndex">Индекс сигнатуры.</param>
        /// <param name="currentFileSize">Длина файла.</param>
        private bool IsValidDataDescriptorSignature(byte[] checkBuffer, int descriptorIndex, long currentFileSize)
        {
            var index = descriptorIndex + FileDescriptorSignature.Length + CrcFieldLength;
            if (checkBuffer.Length < index + CompressedSizeFieldLength)
            {
                return false;
            }

            var compressedSizeBytes = checkBuffer
                .Skip(index)
                .Take(CompressedSizeFieldLength)
                .ToArray();

            int compressedIntSize = BitConverter.ToInt32(compressedSizeBytes, 0);
            return compressedIntSize == currentFileSize;
        }

        private int FindDataDescriptorSignatureIndex(byte[] checkBuffer, int offset, int count)
        {
            int nomatch = -1;
            int matchCount = 0;

            var source = checkBuffer;
            var match = FileDescriptorSignature;

            for (int bix = offset; bix < offset + count; bix++)
            {
                if (source[bix] == match[matchCount])
                {
                    if (++matchCount == match.Length)
                    {
                        return bix - matchCount + 1;
                    }
                }
                else matchCount = 0;
            }

            return nomatch;
        }
        public bool IsCompressed { get; private set; }
        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        public override void Flush()
        {
        }

        public override long Length
        {
            get { throw new NotSupportedException(); }
        }

        public override long Position
        {
            get { return _currentPosition; }
            set { _currentPosition = value; }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            inputStream.Dispose();
        }
    }
}
