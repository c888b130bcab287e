using System.Text;

namespace TLD_8217
{
    public class P05
    {
        [System.Runtime.InteropServices.DllImport("P05.DLL", EntryPoint = "AbrePorta")]
        public static extern int AbrePorta(int Porta, int BaudRate, int DataBits, int Paridade);

        [System.Runtime.InteropServices.DllImport("P05.DLL", EntryPoint = "FechaPorta")]
        public static extern int FechaPorta();

        [System.Runtime.InteropServices.DllImport("P05.DLL", EntryPoint = "PegaPeso")]
        public static extern int PegaPeso(int OpcaoEscrita, System.Text.StringBuilder Peso, string Local);
    }
}
