/*
 * Checks, with the test driving the relay's end of a paired line, that Serial_modbus stores a
 * reply only when it is whole, carries a correct CRC and comes from the requested address. ComCrc
 * frames replies, Envia writes them with a pause, and each write is followed by an assertion on
 * receiveBuffer.
 */
using System.IO;
using System.Threading;
using Serial_com;
using Xunit;

namespace SerialURP_CP.Tests {

    // Serial_modbus's reply rules, with the test itself at the relay's end of the line.
    public class SerialModbusTests {

        /// <summary>
        /// Computes the Modbus CRC-16 (start 0xFFFF, reflected polynomial 0xA001) and appends it
        /// low byte first.
        /// </summary>
        private static byte[] ComCrc(params byte[] dados) {
            int crc = 0xFFFF;
            foreach (byte b in dados) {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            byte[] quadro = new byte[dados.Length + 2];
            dados.CopyTo(quadro, 0);
            quadro[dados.Length] = (byte)crc;
            quadro[dados.Length + 1] = (byte)(crc >> 8);
            return quadro;
        }

        private static void Envia(FileStream rele, byte[] bytes) {
            rele.Write(bytes, 0, bytes.Length);
            rele.Flush();
            // Gives the receiver time to handle the bytes before the next assertion reads its
            // buffer.
            Thread.Sleep(300);
        }

        [Fact]
        public void Resposta_so_entra_inteira_com_CRC_certo_do_endereco_pedido() {
            using (Linha linha = new Linha(Janela.NovaPasta(), false))
            using (FileStream rele = new FileStream(linha.PontaDoRele, FileMode.Open, FileAccess.ReadWrite)) {
                Serial_modbus modbus = new Serial_modbus(Linha.Porta, 1500);
                try {
                    // A marker value, so any write into the buffer shows.
                    modbus.receiveBuffer[0] = 0x5A;
                    modbus.SendReturnData(0x03, 6, new byte[] { 1, 3, 0, 136, 0, 1 });

                    byte[] errado = ComCrc(1, 3, 2, 0x12, 0x34);
                    // Index 5 is the CRC's low byte; flipping all its bits makes the check fail.
                    errado[5] ^= 0xFF;
                    Envia(rele, errado);
                    Envia(rele, ComCrc(2, 3, 2, 0x12, 0x34));
                    // 0x83 is function 3 with the high bit set, a Modbus exception reply.
                    Envia(rele, ComCrc(1, 0x83, 2));
                    Assert.Equal(0x5A, modbus.receiveBuffer[0]);

                    // A reply that comes in pieces is gathered whole.
                    byte[] certo = ComCrc(1, 3, 2, 0x12, 0x34);
                    // Only the first three bytes arrive, so nothing may be stored yet.
                    Envia(rele, new[] { certo[0], certo[1], certo[2] });
                    Assert.Equal(0x5A, modbus.receiveBuffer[0]);
                    Envia(rele, new[] { certo[3], certo[4], certo[5], certo[6] });
                    Assert.Equal(new byte[] { 165, 3, 2, 0x12, 0x34 }, new[] { modbus.receiveBuffer[0], modbus.receiveBuffer[1], modbus.receiveBuffer[2], modbus.receiveBuffer[3], modbus.receiveBuffer[4] });
                }
                finally {
                    // Closing in finally frees the port even when an assertion fails.
                    modbus.Close();
                }
            }
        }
    }
}
