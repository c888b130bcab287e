/*
 * Tests the TLD_8217 scale plug-in through the IT_ABS base class, feeding each port as a file
 * named COMn in the working directory.
 */
using System;
using System.IO;
using Xunit;

public class TLD_8217Testes
{
    IT_ABS.DLL_BALANCA balanca = new TLD_8217.TLD_8217();

    public TLD_8217Testes()
    {
        // xUnit builds a new instance for each test, so this undoes the directory change
        // SemP05NaoAbre makes.
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
    }

    [Fact]
    public void SemP05NaoAbre()
    {
        StringWriter log = new StringWriter();
        // DLL_Logs writes errors to standard error, so capturing it lets the test check the logged
        // message.
        Console.SetError(log);
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        Assert.False(balanca.AbrirPorta(1));
        Assert.Contains("Não foi encontrada a DLL P05.DLL!", log.ToString());
    }

    [Fact]
    public void AbrePesaEFecha()
    {
        // The expected readings are 01234 giving 1.234 kg and 500 giving 0.500 kg.
        File.WriteAllText("COM1", "01234");
        Assert.True(balanca.AbrirPorta(1));
        Assert.True(balanca.PegarPeso(out decimal Peso, 3));
        Assert.Equal(1.234m, Peso);
        File.WriteAllText("COM1", "500");
        Assert.True(balanca.PegarPeso(out Peso, 3));
        Assert.Equal(0.500m, Peso);
        Assert.True(balanca.FecharPorta());
    }

    [Fact]
    public void SemBalancaNaoAbre()
    {
        File.Delete("COM2");
        Assert.False(balanca.AbrirPorta(2));
    }

    [Fact]
    public void LeituraVaziaDaZero()
    {
        File.WriteAllText("COM3", "");
        Assert.True(balanca.AbrirPorta(3));
        Assert.False(balanca.PegarPeso(out decimal Peso, 2));
        Assert.Equal(0, Peso);
        balanca.FecharPorta();
    }
}
