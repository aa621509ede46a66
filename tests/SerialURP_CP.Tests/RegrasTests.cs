/*
 * Checks the settings table registro_atributo against what MainForm stores and shows, plus a date
 * conversion and the rounding of numbers to text, by calling private members through Janela and
 * reading fields back.
 */
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Samples.SerialTest;
using Xunit;

namespace SerialURP_CP.Tests {

    // The rules that the settings rest on: the table with its formats, and the rounding helpers.
    public class RegrasTests {

        [Fact]
        public void Cada_ajuste_nos_dois_modelos_guarda_no_seu_formato_e_mostra_o_que_o_rele_guarda() {
            using (Janela j = new Janela()) {
                // Throwaway entry so the factory values are loaded before the sweep.
                j.Entra("maskedTextBox_reg051", "10");
                int[] atributo = j.Campo<int[]>("registro_atributo");
                ToolTip dicas = j.Campo<ToolTip>("toolTip1");

                // modelo is the column offset inside a block: 0 reads the first model's limits at
                // offsets 0 and 1, and 5 reads the second model's at offsets 5 and 6; both models
                // share the byte position at offset 2 and the format at offset 3.
                foreach (int modelo in new[] { 0, 5 }) {
                    j.Campo<ComboBox>("comboBox_modelo").SelectedIndex = modelo == 0 ? 0 : 1;
                    for (int tag = 51; tag <= 63; tag++) {
                        // Tags 55 and 56 are selectors, not number boxes.
                        if (tag == 55 || tag == 56) continue;
                        // Each tag owns 7 ints starting at (tag - 50) × 7, so tag 51 starts at 7.
                        int bloco = (tag - 50) * 7, minimo = atributo[bloco + modelo], maximo = atributo[bloco + modelo + 1];
                        int p = atributo[bloco + 2], formato = atributo[bloco + 3];
                        string caixa = "maskedTextBox_reg0" + tag;
                        Assert.StartsWith("Faixa: " + minimo + " a " + maximo, dicas.GetToolTip(j.Campo<Control>(caixa)));

                        foreach (double valor in new[] { minimo, maximo, (minimo + maximo) / 2 + 0.3 }) {
                            j.Entra(caixa, valor.ToString(CultureInfo.InvariantCulture));
                            byte[] reg = j.Campo<byte[]>("programacao_reg");
                            bool inteiro = formato == 1 || formato == 2 || formato == 8;
                            // Format 15 reads the two bytes as one number over 128, format 8 reads
                            // one byte, formats 1 and 2 read a 16-bit integer, and the rest read
                            // an integer byte plus a fraction byte over 256.
                            double guardado = formato == 15 ? (reg[p] * 256 + reg[p + 1]) / 128.0
                                            : formato == 8 ? reg[p]
                                            : inteiro ? reg[p] * 256 + reg[p + 1]
                                            : reg[p] + reg[p + 1] / 256.0;
                            Assert.InRange(guardado, valor - (inteiro ? 1 : 0.1), valor + (inteiro ? 1 : 0.1));

                            string texto = j.Campo<MaskedTextBox>(caixa).Text;
                            // When the box shows off, the stored value must equal the first
                            // model's maximum at offset 1.
                            if (texto == "off") Assert.Equal(atributo[bloco + 1], guardado);
                            // Half a display step: the shown text has two decimals for formats 15,
                            // 18 and 19 and three for the others.
                            double meio_passo = formato == 15 || formato == 18 || formato == 19 ? 0.006 : 0.0006;
                            if (texto != "off") Assert.InRange(double.Parse(texto, CultureInfo.InvariantCulture), guardado - meio_passo, guardado + meio_passo);
                        }
                    }
                }
            }
        }

        [Fact]
        public void Formato_7_2_so_regrava_quando_o_valor_muda_mais_de_0_1() {
            using (Janela j = new Janela()) {
                // 0 is the throwaway first entry. 20.5 × 128 = 2624 = 10 × 256 + 64; 20.55 differs
                // from it by only 0.05, so the bytes and the shown 20.5 stay.
                j.Entra("maskedTextBox_reg054", "0");
                j.Entra("maskedTextBox_reg054", "20.5");
                byte[] reg = j.Campo<byte[]>("programacao_reg");
                Assert.Equal(new byte[] { 10, 64 }, new[] { reg[9], reg[10] });
                j.Entra("maskedTextBox_reg054", "20.55");
                Assert.Equal(new byte[] { 10, 64 }, new[] { reg[9], reg[10] });
                Assert.Equal("20.5", j.Campo<MaskedTextBox>("maskedTextBox_reg054").Text);
            }
        }

        [Fact]
        public void Tempo_exatamente_na_virada_do_dia_da_o_dia_seguinte_a_zero_hora() {
            using (Janela j = new Janela()) {
                // 2000-01-02 00:00:00.567 in milliseconds since 1970; the year table starts at 2000.
                typeof(MainForm).GetField("time_tic_dnp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(j.Form, (946684800L + 86400) * 1000 + 567);
                j.Chama("TIME_DNP_PARA_BCD");
                // The expected bytes are year 0 counted from 2000, month 1, day 2, zero hour,
                // minute and second, and the 567 ms as the digits 5, 6 and 7.
                Assert.Equal(new byte[] { 0, 1, 2, 0, 0, 0, 5, 6, 7 }, j.Campo<byte[]>("buffer_rel"));
            }
        }

        [Theory]
        [InlineData("convert_data_to_string1", 1.2345F, "1.235")]
        [InlineData("convert_data_to_string1", 1.2344F, "1.234")]
        [InlineData("convert_data_to_string2", 3.456F, "3.46")]
        [InlineData("convert_data_to_string0", 7.9F, "7")]
        [InlineData("convert_data_to_string_medida", 3.459F, "3.45")]
        public void Arredondamentos_do_texto(string metodo, float valor, string texto) {
            using (Janela j = new Janela()) {
                // Each method leaves its text in tmp_string: string1 rounds to three decimals,
                // string2 to two, string0 drops the fraction of 7.9, and the measurement method
                // cuts 3.459 to 3.45 without rounding up.
                j.Chama(metodo, valor);
                Assert.Equal(texto, j.Campo<string>("tmp_string"));
            }
        }
    }
}
