using Xunit;
using static DemoTests;

public class GameTests
{
	const string Player = "level 5\n" + Camera + "object Player 0 0 -9\nadd Player rayjavaDisparo\nset Player rayjavaDisparo newObject Hole\n" +
		"set Player rayjavaDisparo clip shot\nset Player rayjavaDisparo clipreload empty\nobject Hole 0 0 20\nobject Cube 0 0 0 Finish\nadd Cube BoxCollider\n";
	const string Enemies = "object Bad1 -2 0 5\nadd Bad1 rayjavaDisparomalo1\nadd Bad1 duelosindisparar\nset Bad1 rayjavaDisparomalo1 newObject Flash\nset Bad1 rayjavaDisparomalo1 clip bang\n" +
		"object Bad2 2 0 5\nadd Bad2 rayjavaDisparomalo2\nadd Bad2 duelosindisparar1\nset Bad2 rayjavaDisparomalo2 newObject Flash\nset Bad2 rayjavaDisparomalo2 clip bang\nobject Flash 0 0 50\n" +
		"add Player contadorvidas\nset Player contadorvidas target Player\nset Player contadorvidas clip2 over\nadd Player pause\n";

	[Fact]
	public void ATouchFiresOneShotAndDestroysAFinishTarget ()
	{
		string output = Run (Player + "object Revolver 0 0 0\nadd Revolver GUITexture\nadd Revolver revolverpantalla\nplay 5\nrun 0.02\ntouch 512 384\nrun 0.02");
		Assert.Equal ("play shot\ninstantiate Hole at (0, 0, -0.5)\ndestroy Cube\n", output);
		Assert.Equal (5, rayjavaDisparo.disparo);
	}

	[Fact]
	public void AnEmptyRevolverOnlyPlaysTheReload ()
	{
		rayjavaDisparo.disparo = 0;
		Assert.Equal ("play empty\n", Run (Player + "play 5\ntouch 512 384\nrun 0.02"));
		Assert.Equal (0, rayjavaDisparo.disparo);
	}

	[Fact]
	public void EachEnemyFiresOnceWhenTurnedOnAndTakesALife ()
	{
		string output = Run (Player + Enemies + "play 5\nrun 2.9\nshow\nrun 0.2");
		Assert.Contains ("Bad1 (-2, 0, 5) (0, 0, 0) rayjavaDisparomalo1 (off) duelosindisparar", output);
		Assert.EndsWith ("play bang\ninstantiate Flash at (-2, 0, 5)\nplay bang\ninstantiate Flash at (2, 0, 5)\n", output);
		Assert.Equal (3, contadorvidas.toques);
	}
}
