using System;
using System.IO.Ports;
using System.Threading;

namespace Serial_com {

    /// <summary>
    /// The program's Modbus RTU master. SendReturnData sends a request and returns at once; a
    /// reader thread gathers the reply as it arrives and, when a whole reply to that request with
    /// a good CRC is in, copies it into receiveBuffer from index 0 and sets receiveBuffer[0] to
    /// 165, the mark that the form's timer waits for.
    /// </summary>
    public class Serial_modbus {

        public byte[] receiveBuffer = new byte[256];
        // The register that the form is at.
        public int address;

        // The reader waits for bytes in steps of this many milliseconds.
        private const int passo_de_leitura = 50;

        private SerialPort porta;
        private Thread leitor;
        private int tempo_limite;
        private object trava = new object();
        private byte[] pedido = new byte[6];
        private byte[] quadro = new byte[256];
        private int recebidos;
        private int tamanho_resposta;

        public Serial_modbus(string portName, int readTimeout) {
            porta = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
            porta.ReadTimeout = passo_de_leitura;
            tempo_limite = readTimeout;
            porta.Open();

            // Mono raises no DataReceived event, so a thread of its own reads the port.
            leitor = new Thread(ler_porta);
            leitor.IsBackground = true;
            leitor.Start();
        }

        public bool IsOpen {
            get { return porta.IsOpen; }
        }

        public void Close() {
            porta.Close();
            // The reader ends before the port can be opened again: a port opened later may get the
            // same file descriptor, and the reader would take its bytes.
            leitor.Join();
        }

        public void SendReturnData(byte function, int length, byte[] data) {
            byte[] frame = new byte[length + 2];
            Array.Copy(data, frame, length);
            ushort crc = calcula_crc(frame, length);
            frame[length] = (byte)crc;
            frame[length + 1] = (byte)(crc >> 8);

            lock (trava) {
                Array.Copy(data, pedido, 6);
                recebidos = 0;
                // Read coils and read registers answer with a byte count and the data; write
                // single register answers with the request itself.
                if (function == 0x01) tamanho_resposta = 5 + (data[4] * 256 + data[5] + 7) / 8;
                else if (function == 0x03) tamanho_resposta = 5 + (data[4] * 256 + data[5]) * 2;
                else tamanho_resposta = 8;
            }
            porta.DiscardInBuffer();
            porta.Write(frame, 0, frame.Length);
        }

        private void ler_porta() {
            byte[] bloco = new byte[256];
            int silencio = 0;

            while (porta.IsOpen) {
                int lidos;
                try {
                    lidos = porta.Read(bloco, 0, bloco.Length);
                }
                catch (TimeoutException) {
                    // Each wait for reply bytes ends after the read timeout, and a reply left
                    // incomplete by then is dropped.
                    silencio += passo_de_leitura;
                    if (silencio >= tempo_limite) lock (trava) recebidos = 0;
                    continue;
                }
                catch (Exception) {
                    // The port was closed.
                    return;
                }
                silencio = 0;

                lock (trava) {
                    for (int i = 0; i < lidos; i++) {
                        if (recebidos < quadro.Length) quadro[recebidos++] = bloco[i];
                        if (recebidos == tamanho_resposta || (recebidos == 5 && quadro[1] == (pedido[1] | 0x80))) confere_resposta();
                    }
                }
            }
        }

        /// <summary>
        /// Takes the gathered frame when it answers the last request: same address and function,
        /// the expected byte count (or, for function 06, the echo of the request) and a good CRC.
        /// An exception reply, a frame from another address or one with a bad CRC is dropped and
        /// receiveBuffer stays as it was.
        /// </summary>
        private void confere_resposta() {
            int tamanho = recebidos;
            recebidos = 0;

            if (tamanho != tamanho_resposta) return;
            if (calcula_crc(quadro, tamanho - 2) != (quadro[tamanho - 2] | (quadro[tamanho - 1] << 8))) return;
            if (quadro[0] != pedido[0] || quadro[1] != pedido[1]) return;
            if (pedido[1] == 0x06) {
                for (int i = 2; i < 6; i++)
                    if (quadro[i] != pedido[i]) return;
            }
            else if (quadro[2] != tamanho - 5) return;

            Array.Copy(quadro, receiveBuffer, tamanho);
            tamanho_resposta = 0;
            receiveBuffer[0] = 165;
        }

        // Modbus CRC-16 of the first length bytes; it is sent low byte first.
        private static ushort calcula_crc(byte[] dados, int length) {
            ushort crc = 0xFFFF;

            for (int i = 0; i < length; i++) {
                crc ^= dados[i];
                for (int bit = 0; bit < 8; bit++) {
                    if ((crc & 1) != 0) crc = (ushort)((crc >> 1) ^ 0xA001);
                    else crc >>= 1;
                }
            }
            return crc;
        }
    }
}
