/*
 * Declares P/Invoke bindings into the native P05.DLL that open and close a port and read a weight
 * into a caller-supplied StringBuilder.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace TLD_8217
{
    public class P05
    {
        [DllImport("P05.DLL", EntryPoint = "AbrePorta")]
        public static extern int AbrePorta(int Porta, int BaudRate, int DataBits, int Paridade);

        [DllImport("P05.DLL", EntryPoint = "FechaPorta")]
        public static extern int FechaPorta();

        [DllImport("P05.DLL", EntryPoint = "PegaPeso")]
        public static extern int PegaPeso(int OpcaoEscrita, StringBuilder Peso, string Local);
    }
}
