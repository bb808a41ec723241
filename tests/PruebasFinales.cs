/*
 * Checks the end screens through Partida's static helpers: the two losing endings that lead back
 * to the menu, and the escape ending with its best-time record.
 */
using Xunit;
using static Partida;

public class PruebasFinales
{
	[Theory]
	[InlineData("scene 2", "IN CASE YOU DIDN'T NOTICE\nTHE BOMB EXPLODED.", "goto Bomba", "key E", "key 1")]
	[InlineData("scene 3", "IN CASE YOU DIDN'T NOTICE\nYOU WERE EATEN\n...\nAND YOU WERE TASTY.", "goto Enemy")]
	public void TrasSuSonidoMuestraElFinalYVuelveAlMenu(string escena, string texto, params string[] comandos)
	{
		Escuela();
		Assert.Equal(escena, Jugar(comandos));
		// The ending text is still absent after 2.8 seconds and appears after 0.3 more, so it
		// shows between 2.8 and 3.1 seconds.
		Assert.Equal(escena, Jugar("wait 2.8"));
		Assert.Equal(escena + "\n" + texto + "\n[Try again]", Jugar("wait 0.3"));
		Assert.StartsWith("scene 0", Jugar("click Try again"));
	}

	[Fact]
	public void EscapasteYElMejorTiempoSeGuarda()
	{
		Escuela();
		Jugar("wait 2");
		Assert.Equal("scene 4\nYOU ESCAPED!\nYour Time: 0:02\nBest Time: 0:02\n[Try again]", Escapar());
		Assert.StartsWith("scene 1", Jugar("click Try again", "click START", "click OK"));
		Jugar("wait 4");
		// This four-second run leaves Best Time at 0:02, so the faster earlier time survives the
		// restart.
		Assert.Equal("scene 4\nYOU ESCAPED!\nYour Time: 0:04\nBest Time: 0:02\n[Try again]", Escapar());
		Assert.StartsWith("scene 0", Jugar("click Try again"));
	}
}
