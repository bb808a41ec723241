/*
 * Walks the start menu: START shows the objectives and OK loads scene 1.
 */
using Xunit;
using static Partida;

public class PruebasMenu
{
	[Fact]
	public void StartMuestraLosObjetivosYOkCargaLaEscuela()
	{
		// The split skips Iniciar's first output line.
		Assert.Equal("scene 0\n[START]", Juego.Iniciar().Split('\n', 2)[1]);
		Assert.Contains("[OK]\n-FIND KETA \n-DEFUSE BOMB \n-FIND KEY\n-ESCAPE!", Jugar("click START"));
		Assert.StartsWith("scene 1\nBOMB TIMER: ", Jugar("click OK"));
	}
}
