using System;
using System.IO.Ports;
using System.Threading;
using System.Collections.Generic;

namespace RAILMASTER
{
    // Базовый класс для соединения по шине данных.
    public abstract class BusConnection
    {
        // Позиция поля данных в сообщении.
        protected const int DATA_FIELD_POSTION = 13;
        // Размер заголовка сообщения.
        protected const int FRAME_HEADER_LENGTH = 8;
        /// <summary>
        /// 1*256+15 and 1*256+16 equal these values; they are the two big-endian words carried in
        /// bytes 9..12 of the idle message.
        /// </summary>
        protected const int RESPONSE_TIME_IP = 271;
        protected const int RESPONSE_TIME_FP = 272;

        // Тип сообщения.
        protected enum MessageType : byte
        {
            // Запрос данных.
            DATA_REQUEST = 0,
            // Установки.
            DATA_SETTINGS = 1,
            // Ответ на запрос с данными.
            RESPONSE_OF_DATA_REQUEST = 128,
            // Ответ на установки.
            RESPONSE_OF_DATA_SETTINGS = 129
        }

        // Низкоуровневый протокол.

        private const int BUFFER_SIZE = 512;
        // Флаг начала кадра.
        private const byte START_BYTE = 0xAA;
        /// <summary>
        /// Bytes 3..5 of every outgoing frame. A reply is accepted only when its byte 3 equals byte
        /// 4 of the request and its byte 4 is zero.
        /// </summary>
        private const byte MASK_DEVICE = 0x00;
        private const byte MASK_SYNC_SWITCH = 0x10;
        private const byte MASK_DSP = 0x00;
        // Период отправки холостого запроса (мсек).
        private const int IDLE_PERIOD = 500;
        // Период цикла обмена (мсек).
        private const int CYCLE_PERIOD = 50;
        // Время ожидания ответа (мсек).
        private const int RESPONSE_TIMEOUT = 300;

        // Флаг рабочего цикла.
        private bool working;

        // Порт для обмена.
        private SerialPort port;

        // Поток для обмена.
        private Thread loop;

        // Холостое сообщение.
        private readonly byte[] idleMessage;

        // Очередь сообщений на передачу.
        private Queue<byte[]> messageQueue;

        // Состояния разбора принятого кадра.
        private enum FrameState : int
        {
            Searching = 0,
            Header = 1,
            Payload = 2,
            Complete = 3
        }

        // Состояния выполнения передачи.
        private enum LinkState : int
        {
            Ready = 0,
            Pending = 1,
            Failed = 2
        }

        /// <summary>
        /// Called on a new thread for every report, so calls may overlap with each other and with
        /// the exchange loop. ans holds the whole frame, header included, and is null unless cs is
        /// Data.
        /// </summary>
        public abstract void AnswerNotify(ConnectionStatusPulser cs, byte[] ans);

        // Конструктор.
        public BusConnection(string PortName)
        {
            // Формируем холостой буфер.
            idleMessage = MakeIdleMessage();

            // Выставляем флаг рабочего цикла.
            working = true;

            // Создаём очередь.
            messageQueue = new Queue<byte[]>();

            // Создаём порт.
            port = new SerialPort();

            // Задаём его параметры.
            port.PortName = PortName;
            port.BaudRate = 115200;
            port.Parity = Parity.None;
            port.DataBits = 8;
            port.StopBits = StopBits.One;
            // A write that takes longer than 100 ms throws and is reported as Break.
            port.WriteTimeout = 100;

            // Открываем его.
            port.Open();

            // Создаём поток.
            loop = new Thread(CycleOfCommunication);
            loop.Priority = ThreadPriority.AboveNormal;

            // Запускаем его.
            loop.Start();
        }

        // Закрытие соединения.
        public void CloseConnection()
        {
            // Снимаем флаг рабочего цикла.
            working = false;

            // Дожидаемся конца его работы.
            while (loop.IsAlive)
                loop.Join();

            // Закрываем порт.
            port.Close();
        }

        // Генерирование холостого сообщения
        private static byte[] MakeIdleMessage()
        {
            // Подготавливаем блок памяти для холостого сообщения.
            byte[] Message = new byte[13];

            // Заполняем поля.
            Message[0] = (byte)START_BYTE;
            // Frame layout: byte 0 is the start byte; bytes 1..2 are the total frame length, high
            // byte first (13 gives 0x00, 0x0D); bytes 3..5 are the masks; byte 6 is the XOR of
            // bytes 0..5; byte 7 is the XOR of byte 8 to the end; byte 8 is the message type.
            Message[1] = (byte)(Message.Length / 256);
            Message[2] = (byte)(Message.Length & 0xFF);
            Message[3] = (byte)MASK_DEVICE;
            Message[4] = (byte)MASK_SYNC_SWITCH;
            Message[5] = (byte)MASK_DSP;
            Message[8] = (byte)MessageType.DATA_REQUEST;
            Message[9] = 1;
            Message[10] = 15;
            Message[11] = 1;
            Message[12] = 16;

            // Формируем КС заголовка.
            int Sumheader = 0;
            // Both checksums are computed once here, because the idle buffer is written directly
            // and never passes through SendMessage.
            for (int i = 0; i < 6; i++)
                Sumheader ^= Message[i];
            Message[6] = (byte)Sumheader;

            // Формируем КС кадра.
            int Sumframe = 0;
            int j = FRAME_HEADER_LENGTH;
            while (j < Message.Length)
            {
                Sumframe ^= Message[j];
                j++;
            }
            Message[7] = (byte)Sumframe;

            return Message;
        }

        // Генерирование конфигурационного сообщения по границам охвата
        protected byte[] InitSettingMessage(int InitialPosition, int FinalPosition)
        {
            // Подготавливаем блок памяти для настроечного сообщения.
            byte[] Message = new byte[14 + FinalPosition - InitialPosition];

            // Заполняем поля.
            Message[0] = (byte)START_BYTE;
            // The length is 14 + Final - Initial, so positions 10..20 give a 24-byte frame with
            // data at bytes 13..23. Lengths above 65535 do not fit the two length bytes.
            Message[1] = (byte)(Message.Length / 256);
            Message[2] = (byte)(Message.Length & 0xFF);
            Message[3] = (byte)MASK_DEVICE;
            Message[4] = (byte)MASK_SYNC_SWITCH;
            Message[5] = (byte)MASK_DSP;

            // Формируем КС заголовка.
            int Sumheader = 0;
            for (int j = 0; j < 6; j++)
                Sumheader ^= Message[j];
            Message[6] = (byte)Sumheader;

            // Left at zero here. SendMessage fills it in, so the caller must write the data field
            // before sending.
            Message[7] = 0;
            Message[8] = (byte)MessageType.DATA_SETTINGS;
            Message[9] = (byte)(InitialPosition / 256);
            Message[10] = (byte)(InitialPosition & 0xFF);
            Message[11] = (byte)(FinalPosition / 256);
            Message[12] = (byte)(FinalPosition & 0xFF);

            // Возвращаем сообщение.
            return Message;
        }

        // Запрос на передачу
        protected void SendMessage(byte[] Mess)
        {
            // Формируем КС кадра.
            int Sum = 0;
            for (int i = FRAME_HEADER_LENGTH; i < Mess.Length; i++)
                Sum ^= Mess[i];
            // This overwrites byte 7 of the caller's array, and the array itself is queued, so it
            // must not be changed after this call.
            Mess[7] = (byte)Sum;

            // Ставим сообщение в очередь передачи.
            lock (((System.Collections.ICollection)messageQueue).SyncRoot)
                messageQueue.Enqueue(Mess);
        }

        // Цикл обмена данными.
        private void CycleOfCommunication()
        {
            // Состояние разбора кадра.
            FrameState State = FrameState.Searching;

            // Приёмный буфер.
            byte[] rec = new byte[102400];
            // Заполнение буфера.
            int DataFilled = 0;
            // Индекс начала разбора.
            int DataOffseted = 0;

            // Длина принимаемого кадра.
            int LargeMessageLength = 0;

            // Данные о выполнении передачи.
            LinkState st = LinkState.Ready;
            // Время с момента последней передачи.
            int st_time = IDLE_PERIOD;

            // Буфер передачи.
            byte[] cur_buf = null;

            // Пока запрошена работа.
            while (working)
            {
                // Сброс статуса.
                ConnectionStatusPulser status = ConnectionStatusPulser.Default;
                // status and answer are declared inside the loop, so each notification thread
                // captures its own values.
                byte[] answer = null;

                System.Threading.Thread.Sleep(CYCLE_PERIOD);
                // st_time grows only by CYCLE_PERIOD per pass, although each pass sleeps another
                // 20 ms. Timeouts are therefore counted in passes: 300 ms is 6 passes and 500 ms
                // is 10. It starts at IDLE_PERIOD, so the first pass sends an idle request at
                // once.
                st_time += CYCLE_PERIOD;

                // Если состояние обмена свободно,
                if (st == LinkState.Ready)
                {
                    // While a request is pending, cur_buf keeps it so that reply matching can read
                    // its byte 4.
                    cur_buf = null;
                    // Если в очереди что-то есть
                    if (messageQueue.Count != 0)
                    {
                        lock (((System.Collections.ICollection)messageQueue).SyncRoot)
                            // берём сообщение из очереди,
                            cur_buf = messageQueue.Dequeue();
                    }
                    else if (st_time >= IDLE_PERIOD)
                    {
                        // иначе по истечении периода отправляем холостой запрос.
                        cur_buf = idleMessage;
                    }

                    // Если появилось что-то на передачу,
                    if (cur_buf != null)
                    {
                        // Обнуляем счётчик.
                        st_time = 0;
                        try
                        {
                            // Передаём.
                            port.Write(cur_buf, 0, cur_buf.Length);
                            // Запоминаем, что передали.
                            st = LinkState.Pending;
                        }
                        catch
                        {
                            // Failed means a report is due. At the end of the pass it is turned
                            // back into Ready and the handler is notified.
                            st = LinkState.Failed;
                            status = ConnectionStatusPulser.Break;
                        }
                    }
                }

                System.Threading.Thread.Sleep(10);

                // Если передача выполнена и ответа нет слишком долго,
                if (st == LinkState.Pending && st_time >= RESPONSE_TIMEOUT)
                {
                    // This is checked before the port is read, so a reply that arrives in the same
                    // pass is parsed but not delivered.
                    st = LinkState.Failed;

                    // рапортуем о проблеме связи.
                    status = ConnectionStatusPulser.Measure;
                }

                // Если все принятые данные разобраны, начинаем буфер сначала.
                if (State == FrameState.Searching && DataFilled == DataOffseted)
                {
                    DataFilled = 0;
                    DataOffseted = 0;
                }

                int RxByteCount = port.BytesToRead;
                if (RxByteCount != 0)
                {
                    // Если места в буфере не хватает, сдвигаем неразобранные данные в начало.
                    if (RxByteCount > rec.Length - DataFilled && DataOffseted > 0)
                    {
                        // Compaction happens only when the new bytes would not fit and some data
                        // has already been parsed. Otherwise unparsed bytes stay where they are.
                        int Unparsed = DataFilled - DataOffseted;
                        if (Unparsed > 0)
                            Array.Copy(rec, DataOffseted, rec, 0, Unparsed);
                        else
                            Unparsed = 0;
                        DataFilled = Unparsed;
                        DataOffseted = 0;
                    }

                    // At most the free space is read. Any remaining bytes stay in the driver
                    // buffer for the next pass.
                    int FreeSpace = rec.Length - DataFilled;
                    if (FreeSpace > 0)
                        DataFilled += port.Read(rec, DataFilled, Math.Min(RxByteCount, FreeSpace));
                }

                // Ищем символ флага начала кадра.
                if (State == FrameState.Searching)
                    for (; DataOffseted < DataFilled; DataOffseted++)
                    {
                        if (rec[DataOffseted] == START_BYTE)
                        {
                            State = FrameState.Header;
                            break;
                        }
                    }

                // Проверяем заголовок, когда он принят целиком.
                if ((State == FrameState.Header) && (DataFilled > (DataOffseted + 6)))
                {
                    // The header check needs 7 bytes from the start byte. The XOR over bytes 0..6
                    // is zero only when byte 6 matches. The length counts the whole frame and must
                    // be at least the 8-byte header and fit the buffer.
                    LargeMessageLength = 256 * rec[DataOffseted + 1] + rec[DataOffseted + 2];
                    int sumGen = 0;
                    for (int i = DataOffseted; i < DataOffseted + 7; i++)
                        sumGen ^= rec[i];
                    if (sumGen != 0 || LargeMessageLength < FRAME_HEADER_LENGTH || LargeMessageLength > rec.Length)
                    {
                        State = FrameState.Searching;
                        // On a bad header only the start byte is skipped, so a start byte inside
                        // it can begin the next search.
                        DataOffseted++;
                    }
                    else
                    {
                        State = FrameState.Payload;
                    }
                }

                // Проверяем тело кадра.
                if (State == FrameState.Payload)
                {
                    // A header-only frame has no body checksum to test.
                    if (LargeMessageLength == FRAME_HEADER_LENGTH)
                    {
                        State = FrameState.Complete;
                    }
                    else if (DataFilled >= (DataOffseted + LargeMessageLength))
                    {
                        int LargeMessageSum = 0;
                        // The XOR from byte 7 to the end is zero only when byte 7 matches the
                        // bytes from 8 onward.
                        for (int i = DataOffseted + 7; i < (DataOffseted + LargeMessageLength); i++)
                            LargeMessageSum ^= rec[i];

                        if (LargeMessageSum != 0)
                        {
                            State = FrameState.Searching;
                            // A bad body skips the whole declared length, not just the start byte.
                            DataOffseted += LargeMessageLength;
                        }
                        else
                        {
                            State = FrameState.Complete;
                        }
                    }
                }

                // Кадр принят.
                if (State == FrameState.Complete)
                {
                    if (st == LinkState.Pending && rec[DataOffseted + 3] == cur_buf[4] && rec[DataOffseted + 4] == 0)
                    {
                        answer = new byte[LargeMessageLength];
                        Array.Copy(rec, DataOffseted, answer, 0, LargeMessageLength);

                        // Failed here only schedules the Data notification. Further frames before
                        // the next request are not delivered.
                        st = LinkState.Failed;

                        status = ConnectionStatusPulser.Data;
                    }
                    // At most one frame completes per pass. Later frames in the buffer wait for
                    // the following passes.
                    State = FrameState.Searching;
                    DataOffseted += LargeMessageLength;
                }

                System.Threading.Thread.Sleep(10);

                // Если есть вызов обработки данных
                if (st == LinkState.Failed)
                {
                    // снимаем его
                    st = LinkState.Ready;

                    // и начинаем в новом потоке обработку данных.
                    new Thread(() => AnswerNotify(status, answer)).Start();
                }
            }
        }
    }
}
