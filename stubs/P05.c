/* Stand-in for the 8217 scale's driver P05.DLL: the scale on port N is the text file COMN in the current directory. */
#include <stdio.h>

static int porta = -1;

static FILE *abre(int n)
{
    char nome[16];
    snprintf(nome, sizeof nome, "COM%d", n);
    return fopen(nome, "r");
}

int AbrePorta(int Porta, int BaudRate, int DataBits, int Paridade)
{
    FILE *f = abre(Porta);
    if (!f)
        return 0;
    fclose(f);
    porta = Porta;
    return 1;
}

int FechaPorta(void)
{
    int aberta = porta >= 0;
    porta = -1;
    return aberta;
}

int PegaPeso(int OpcaoEscrita, char *Peso, const char *Local)
{
    FILE *f = porta >= 0 ? abre(porta) : NULL;
    int lido = f && fscanf(f, "%15s", Peso) == 1;
    if (f)
        fclose(f);
    return lido;
}
