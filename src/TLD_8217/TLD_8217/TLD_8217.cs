/*
 * Adapts the native P05.DLL scale functions to the DLL_BALANCA base class. AbrirPorta checks that
 * the library file exists before opening the port, PegarPeso polls the weight up to a retry count
 * and turns the returned digit string into a decimal, and FecharPorta closes the port. A native
 * return of 1 counts as success, and exceptions become false.
 */
using System;
using System.Text;
using System.IO;
using Kcms.Class;

namespace TLD_8217
{
    public class TLD_8217 : IT_ABS.DLL_BALANCA
    {
        public TLD_8217()
        {
        }

        #region Override

        public override bool AbrirPorta(int PortaCom)
        {
            try
            {
                // The file is looked up in the current working directory, so a missing library
                // gets its own log message instead of the generic open error from the catch block.
                if (!File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "P05.DLL")))
                {
                    IT_ABS.DLL_Logs.AddErro("Não foi encontrada a DLL P05.DLL!");
                    return false;
                }
                int BaudRate = 0;
                int DataBits = 0;
                int Paridade = 2;

                return P05.AbrePorta(PortaCom, BaudRate, DataBits, Paridade) == 1;

            }
            catch
            {
                IT_ABS.DLL_Logs.AddErro("Erro ao abrir a porta da balança!");
                return false;
            }
        }

        public override bool FecharPorta()
        {
            try
            {
                return P05.FechaPorta() == 1;
            }
            catch
            {
                return false;
            }
        }

        public override bool PegarPeso(out decimal Peso, int tentativasPesagem)
        {
            bool result = false;
            int cont = 0;
            Peso = 0;

            try
            {
                // When tentativasPesagem is zero or negative the loop never runs, and the method
                // returns false with Peso at 0.
                while (cont < tentativasPesagem)
                {
                    cont++;
                    StringBuilder strPeso = new StringBuilder();
                    int Opc = 1;
                    string local = "";

                    // local is always empty here, so the DLL always receives the current
                    // directory.
                    if (local.Trim() == "")
                    {
                        result = P05.PegaPeso(Opc, strPeso, Directory.GetCurrentDirectory()) == 1;
                    } 
                    else
                    {
                        result = P05.PegaPeso(Opc, strPeso, local) == 1;
                    }

                    string pesostr = strPeso.ToString();

                    // Padding to five characters guarantees index 2 exists for the comma insert;
                    // "123" becomes "00123" and then "00,123", so the first two characters form
                    // the integer part.
                    if (pesostr.Length < 5)
                    {
                        pesostr = pesostr.PadLeft(5, '0');
                    }

                    pesostr = pesostr.Insert(2, ",");

                    Peso = ConvertValue.ToDecimal(pesostr);

                    // A failed read or a zero weight triggers another attempt, and the last
                    // attempt's weight stays in Peso even when result is false.
                    if (result && Peso != 0)
                    {
                        break;
                    }
                }

                return result;
            }
            catch
            {
                Peso = 0;
                IT_ABS.DLL_Logs.AddErro("Erro ao pegar peso!");
                return false;
            }
        }

        #endregion
    }
}
