using System;
using System.Linq;

using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelroRix
{
    public class Protocol
    {
        // ---------------------------------------------------------------	Диспетчер команд

        public DataReceiveHandler DataRECEIVE;              
        public CloseConnectHandler CloseConnect;
        public DataManager DATAMANAGER = new DataManager();

        CRC CRC = new CRC(BelroRix.CRC.InitialCrcValue.Zeros);

        /// <summary>
        /// Both delegates point at the same DataManager instance, so received packets and close
        /// requests reach one handler.
        /// </summary>
        public Protocol()
        {
            // На инициализацию подсоединяем делегат к функции менеджеру
            DataRECEIVE = new DataReceiveHandler(DATAMANAGER.DataReceiveManager);
            CloseConnect = new CloseConnectHandler(DATAMANAGER.CloseConnect);
        }

        public void MakeCloseConnect() 
        {
            // Invoke runs the handler on the login form's UI thread; with no form the close
            // request is dropped.
            if (Program.LOGINFORM != null)
                Program.LOGINFORM.Invoke(CloseConnect);
        }

        // ---------------------------------------------------------------	Преобразователи данных

        public unsafe byte[] MakeSendData(byte[] Data, UInt16 Command, Byte Option1, Byte Option2, Byte Option3, Byte Option4)
        {
            // A null payload becomes two zero bytes, so the frame always carries at least two data
            // bytes and their CRC.
            if (Data == null)
                Data = new byte[2];

            // Frame is 9 header bytes, the payload, 2 CRC bytes and the end byte; a 2-byte payload
            // gives 14 bytes.
            byte[] resdata = new byte[Data.Length + 12];    // преамбула, длина, команда, 4 опции, данные, CRC и конец пакета

            int i = 0;

            // The CRC covers the payload only, not the header or options.
            UInt16 _CRC = CRC.ComputeChecksum(Data, Data.Length);

            resdata[i++] = 0xEF;
            // The length field is 16 bits, so payloads over 65535 bytes would wrap here.
            UInt16 L = (UInt16)Data.Length;
            // Raw byte access writes in machine order, which on x86 Windows is low byte first,
            // matching how ReceiveData reassembles the fields.
            resdata[i++] = ((byte*)&L)[0];
            resdata[i++] = ((byte*)&L)[1];
            resdata[i++] = ((byte*)&Command)[0];
            resdata[i++] = ((byte*)&Command)[1];

            resdata[i++] = Option1;
            resdata[i++] = Option2;
            resdata[i++] = Option3;
            resdata[i++] = Option4;

            for (int j = 0; j < Data.Length; j++)
                resdata[i++] = Data[j];

            resdata[i++] = ((byte*)&_CRC)[0];
            resdata[i++] = ((byte*)&_CRC)[1];
            resdata[i++] = 0xEE;

            return resdata;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DataPacketStruct
        {
            public byte Preamble;
            public UInt16 DataLen;
            public UInt16 Command;
            public byte[] Data;
            public UInt16 CRC;
            public byte Option1;
            public byte Option2;
            public byte Option3;
            public byte Option4;
            public Byte End;
        }

        DataPacketStruct DataMemory = new DataPacketStruct();

        int DataMemoryCount = 0;
        int DataInPacketCount = 0;
       
        /// <summary>
        /// Byte-by-byte state machine: DataMemoryCount is the position within the current frame and
        /// persists between calls, so a frame may arrive split across reads. The loop stops at a
        /// frame's end byte; the bytes after it are assembled by a further call once that frame is
        /// delivered.
        /// </summary>
        public int ReceiveData(byte[] DataReadArray, int DataReadArray_Len)
        {
            int i;
            for (i = 0; i < DataReadArray_Len && DataMemory.End != 0xEE; i++)
            {
                // Сборка пакета по количеству
                switch (DataMemoryCount)
                {
                    case 0:
                        // Bytes before the preamble are skipped, which resynchronises after noise.
                        if (DataReadArray[i] == 0xEF)
                        {
                            DataMemory.Preamble = 0xEF;
                            DataMemoryCount++;
                        }
                        break;
                    case 1:
                        DataMemory.DataLen = DataReadArray[i];
                        DataMemoryCount++;
                        break;
                    case 2:
                        DataMemory.DataLen += (UInt16)(DataReadArray[i] << 8);
                        // A fresh array per frame, so a delivered Data array is not overwritten by
                        // the next packet.
                        DataMemory.Data = new byte[DataMemory.DataLen];
                        DataInPacketCount = 0;
                        DataMemoryCount++;
                        break;
                    case 3:
                        DataMemory.Command = DataReadArray[i];
                        DataMemoryCount++;
                        break;
                    case 4:
                        DataMemory.Command += (UInt16)(DataReadArray[i] << 8);
                        DataMemoryCount++;
                        break;
                    case 5:
                        DataMemory.Option1 = DataReadArray[i];
                        DataMemoryCount++;
                        break;
                    case 6:
                        DataMemory.Option2 = DataReadArray[i];
                        DataMemoryCount++;
                        break;
                    case 7:
                        DataMemory.Option3 = DataReadArray[i];
                        DataMemoryCount++;
                        break;
                    case 8:
                        DataMemory.Option4 = DataReadArray[i];
                        DataMemoryCount++;
                        break;
                    default:
                        // Этот условный оператор проверяет, достиг ли счетчик DataMemoryCount номера элемента в массиве Data, соответствующего первому байту стабильного Data в пакете. Если DataMemoryCount равен DataMemory.DataLen + 9, это означает, что следующие два байта DataReadArray должны быть присвоены полям DataMemory.CRC
                        if (DataMemoryCount == DataMemory.DataLen + 9)
                        {
                            DataMemory.CRC = DataReadArray[i];
                            DataMemoryCount++;
                        }
                        // Этот условный оператор проверяет, достиг ли счетчик DataMemoryCount второго байта стабильного Data в массиве Data. Если да, то текущий байт DataReadArray должен находиться в поле DataMemory.CRC.
                        // Этот блок кода объединяет два последовательных байта из массива DataReadArray в поля DataMemory.CRC, используя побитовое смещение влево на 8 битов и сложение.
                        else if (DataMemoryCount == DataMemory.DataLen + 10)
                        {
                            DataMemory.CRC += (UInt16)(DataReadArray[i] << 8);
                            DataMemoryCount++;
                        }

                        // Этот условный блок проверяет, достиг ли счетчик DataMemoryCount конца пакета данных. В пакете имеется три заключительных байта. Если текущий байт является концом пакета (End), то пакет данных успешно перемещен в буфер памяти, и значение End устанавливается в 0xEE (конец пакета). В противном случае, если концевой байт неверный, DataMemoryCount сбрасывается на 0 для повторной сборки пакета.
                       
                        else if (DataMemoryCount == DataMemory.DataLen + 11)
                        {
                            // A wrong end byte drops the whole frame and waits for a new preamble.
                            if (DataReadArray[i] == 0xEE)
                            {
                                DataMemory.End = 0xEE;
                                DataMemoryCount++;
                            }
                            else
                                DataMemoryCount = 0;
                        }
                        else if (DataMemory.Data != null && DataInPacketCount < DataMemory.Data.Length)
                        {                            
                            // присваиваем байт данных, основная информация
                            DataMemory.Data[DataInPacketCount++] = DataReadArray[i];
                            DataMemoryCount++;

                        };
                        break;
                }
                // Caps the counter so the machine restarts; frames longer than 1000 bytes can
                // never complete.
                if (DataMemoryCount > 1000)
                    DataMemoryCount = 0;    
            }
            // ФОрмирование пакета DataMemory -> DATAMANAGER.DataReceiveManager по делегату

            if (DataMemory.End == 0xEE)
            {
                // сбрасываем все и возвращаем 1
                DataMemoryCount = 0;
                DataInPacketCount = 0;

                // End is cleared before checking the CRC so the same frame is not reported again
                // on the next call.
                DataMemory.Preamble = 0;
                DataMemory.DataLen = 0; 
                DataMemory.End = 0;

                // делаем CRC
                UInt16 _CRC = CRC.ComputeChecksum(DataMemory.Data, DataMemory.Data.Length);
                // A CRC mismatch discards the frame silently apart from the return value.
                if (_CRC == DataMemory.CRC)
                {
                    // Делегат                     
                    Program.LOGINFORM.Invoke(DataRECEIVE, DataMemory.Command, DataMemory.Option1, DataMemory.Option2, DataMemory.Option3, DataMemory.Option4, DataMemory.Data);
                    // Return codes: 0 frame incomplete, 1 frame delivered, 2 checksum mismatch.
                    return ReceiveData(DataReadArray.Skip(i).ToArray(), DataReadArray_Len - i) == 2 ? 2 : 1;   // 1 - получили весь пакет даных. 
                }
                else
                {
                    ReceiveData(DataReadArray.Skip(i).ToArray(), DataReadArray_Len - i);
                    return 2;   // CRС Не верный.
                }
            }

            return 0;

        }
        // -----------------------------------------------------	структуры для приводимой и отправляемой информации

        // Команды для обработки, параметр от делегата
        public delegate void DataReceiveHandler(UInt16 Command, byte Option1, byte Option2, byte Option3, byte Option4, byte[] DataReceive);

        // На закрытие коннектора
        public delegate void CloseConnectHandler();

    }
}
