// Stand-in for the host program's IT_ABS: the scale plug-in's base class and the error log.
using System;

namespace IT_ABS
{
    public abstract class DLL_BALANCA
    {
        public abstract bool AbrirPorta(int PortaCom);

        public abstract bool FecharPorta();

        public abstract bool PegarPeso(out decimal Peso, int tentativasPesagem);
    }

    public static class DLL_Logs
    {
        public static void AddErro(string erro)
        {
            Console.Error.WriteLine(erro);
        }
    }
}
