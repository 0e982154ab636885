using UnityEngine;
using Xunit;

public class Scratch
{
	void Dump(string f) { System.IO.File.WriteAllText(f, Program.Screen() + string.Join("\n", Engine.Log) + string.Join("\n", Engine.Errors)); }

	[Theory]
	[InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)]
	public void Auction(int seed)
	{
		Play.Start(seed, ("animationSpeed", 3), ("gamesToWin", 1));
		Play.Tap("AuctionGame");
		Play.Wait(2f);
		Dump("/tmp/a" + seed + "a.txt");
		if (Play.Shown("13")) Play.Tap("13");
		Play.Wait(1f);
		Dump("/tmp/a" + seed + "b.txt");
		if (Play.Shown("kozBlank")) { Play.Tap("30"); }
		Play.Wait(2f);
		Play.PlayRound(1);
		Dump("/tmp/a" + seed + "c.txt");
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData(1, 1)] [InlineData(2, 2)] [InlineData(3, 3)] [InlineData(4, 3)]
	public void Team(int seed, int mode)
	{
		Play.Start(seed, ("animationSpeed", 3), ("gamesToWin", 1), ("TeamMode", mode));
		Play.Tap("KartlariCevir");
		Play.Wait(1f);
		Play.Tap("esliOyun");
		Play.Wait(2f);
		Dump("/tmp/t" + seed + "a.txt");
		for (int i = 0; i < 4 && Play.Shown("blank"); i++) { if (Play.Shown("13")) Play.Tap("13"); else Play.Tap("0"); Play.Wait(0.5f); }
		Play.Wait(1f);
		Dump("/tmp/t" + seed + "b.txt");
		if (Play.Shown("kozBlank")) { Play.Tap("30"); }
		Play.Wait(2f);
		Play.PlayRound(mode == 1 ? new[] { 1 } : new[] { 1, 3 });
		Dump("/tmp/t" + seed + "c.txt");
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)]
	public void Gom(int seed)
	{
		Play.Start(seed, ("animationSpeed", 3), ("gamesToWin", 1));
		Play.Tap("KartlariCevir");
		Play.Wait(1f);
		Play.Tap("gommeliOyun");
		Play.Wait(2f);
		Dump("/tmp/g" + seed + "a.txt");
		if (Play.Shown("16")) Play.Tap("16");
		Play.Wait(1f);
		if (Play.Shown("kozBlank")) { Play.Tap("30"); Play.Wait(1f); 
			foreach (string c in Play.Hand(0)[..4]) { Play.Tap(c); Play.Wait(0.3f); }
			Dump("/tmp/g" + seed + "b.txt");
			Play.Tap("gom"); }
		Play.Wait(2f);
		Dump("/tmp/g" + seed + "c.txt");
		Play.PlayRound(1);
		Dump("/tmp/g" + seed + "d.txt");
		Assert.Empty(Engine.Errors);
	}
}
