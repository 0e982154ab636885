using UnityEngine;
using Xunit;

public class SimpleGameTests
{
	[Fact]
	public void IhalesizRoundIsPlayedAndScored()
	{
		Play.Start(1, ("animationSpeed", 3), ("gamesToWin", 1));
		Play.Tap("SimpleGame");
		Play.Wait(2f);
		Play.Tap("3");
		Play.Wait(2f);
		Play.PlayRound(1);
		System.IO.File.WriteAllText("/tmp/screen.txt", Program.Screen() + string.Join("\n", Engine.Log));
		Assert.Empty(Engine.Errors);
	}
}
