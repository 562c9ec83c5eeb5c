/*
 * Checks the game's rules directly on StaticValues, GameContainer.Game, the puzzle classes and the
 * piece launchers; only the place test loads a scene. Saved scores and progress start empty in
 * each test because Play clears the settings. Round contents are gathered by calling getNextPuzzle
 * until it returns null. The random generators are run many times so that their limits show.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;
using LEVELS = PuzzleContainer.Puzzle.LEVELS;
using OPERATION = PuzzleContainer.Puzzle.OPERATION;

/// <summary>
/// The rules the jobs rest on: stars, progress, round sizes, puzzle generation and piece places.
/// </summary>
public class RuleTests : Play
{
	[Fact]
	public void StarsEarnedUsesEachRoundSizesThresholds()
	{
		// For levels 1 to 3 each row gives a score one below the one-star mark, then the least
		// scores for one, two and three stars. The marks equal 26.5, 28.5 and 28.8 points per
		// puzzle times the round sizes of 10, 15 and 20; for example, 28.5 × 15 ≈ 428.
		int[][] cases = {
			new[] { 264, 265, 285, 288 },
			new[] { 397, 398, 428, 432 },
			new[] { 529, 530, 570, 576 },
		};
		LEVELS[] levels = { LEVELS.LEVEL_1, LEVELS.LEVEL_2, LEVELS.LEVEL_3 };
		for (int i = 0; i < cases.Length; i++) {
			for (int stars = 0; stars < 4; stars++) {
				Assert.Equal(stars, StaticValues.StarsEarned(cases[i][stars], levels[i], OPERATION.SUM));
			}
		}
		// A random round is judged as one of 20 puzzles at any level: 300 earns nothing on level
		// 1, and 530, the one-star mark for 20 puzzles, earns one star on level 2.
		Assert.Equal(3, StaticValues.StarsEarned(600, LEVELS.LEVEL_4, OPERATION.DIVISION));
		Assert.Equal(0, StaticValues.StarsEarned(300, LEVELS.LEVEL_1, OPERATION.RANDOM));
		Assert.Equal(1, StaticValues.StarsEarned(530, LEVELS.LEVEL_2, OPERATION.RANDOM));
	}

	[Fact]
	public void ProgressNeedsAStarInAllFourOperationsThenARandomGameAndNeverMovesOnReplay()
	{
		OPERATION[] operations = { OPERATION.SUM, OPERATION.SUBTRACTION, OPERATION.MULTIPLICATION, OPERATION.DIVISION };
		// Progress stays at 1 until each of the four level 1 operations has a one-star score of
		// 265.
		foreach (OPERATION operation in operations) {
			Assert.Equal(1, StaticValues.GetCurrentProgress());
			StaticValues.SetScore(265, LEVELS.LEVEL_1, operation);
			StaticValues.UpgradeCurrentProgress(LEVELS.LEVEL_1, operation);
		}
		Assert.Equal(2, StaticValues.GetCurrentProgress());
		// Replaying a starred operation, or playing random on level 2, leaves progress at 2; only
		// level 1 random raises it to 3, and only once.
		StaticValues.UpgradeCurrentProgress(LEVELS.LEVEL_1, OPERATION.SUM);
		Assert.Equal(2, StaticValues.GetCurrentProgress());
		StaticValues.UpgradeCurrentProgress(LEVELS.LEVEL_2, OPERATION.RANDOM);
		Assert.Equal(2, StaticValues.GetCurrentProgress());
		StaticValues.UpgradeCurrentProgress(LEVELS.LEVEL_1, OPERATION.RANDOM);
		Assert.Equal(3, StaticValues.GetCurrentProgress());
		StaticValues.UpgradeCurrentProgress(LEVELS.LEVEL_1, OPERATION.RANDOM);
		Assert.Equal(3, StaticValues.GetCurrentProgress());
	}

	[Fact]
	public void RoundsHoldTheirSizeOfOneOperationOrFiveOfEachShuffledForRandom()
	{
		// Levels 3 and 4 both hold 20 puzzles, and a random round holds 20 at any level: five of
		// each of the four kinds.
		Dictionary<LEVELS, int> sizes = new Dictionary<LEVELS, int> { { LEVELS.LEVEL_1, 10 }, { LEVELS.LEVEL_2, 15 }, { LEVELS.LEVEL_3, 20 }, { LEVELS.LEVEL_4, 20 } };
		foreach (KeyValuePair<LEVELS, int> size in sizes) {
			GameContainer.Game single = new GameContainer.Game(size.Key, OPERATION.DIVISION);
			Assert.Equal(size.Value, single.getPuzzleCount());
			Assert.All(Puzzles(single), puzzle => Assert.IsType<PuzzleContainer.PuzzleKidsDivision>(puzzle));

			List<PuzzleContainer.Puzzle> mixed = Puzzles(new GameContainer.Game(size.Key, OPERATION.RANDOM));
			Assert.Equal(20, mixed.Count);
			Assert.All(mixed.GroupBy(puzzle => puzzle.GetType()), group => Assert.Equal(5, group.Count()));
		}
	}

	[Fact]
	public void GetNextPuzzleRecordsEachScoreAndGivesNullPastTheEnd()
	{
		GameContainer.Game game = new GameContainer.Game(LEVELS.LEVEL_1, OPERATION.SUM);
		// The first call takes -1 and records nothing. Each later call records the score of the
		// puzzle just left: nine calls with 20 make 180, and the call past the tenth puzzle adds
		// 7, giving 187, and returns null.
		Assert.NotNull(game.getNextPuzzle(-1));
		Assert.Equal(1, game.getCurrentPuzzleNumber());
		Assert.Equal(0, game.getTotalScore());
		for (int i = 1; i < 10; i++) Assert.NotNull(game.getNextPuzzle(20));
		Assert.Equal(10, game.getCurrentPuzzleNumber());
		Assert.Equal(180, game.getTotalScore());
		Assert.Null(game.getNextPuzzle(7));
		Assert.Equal(187, game.getTotalScore());
		// Another call past the end returns null again, and the puzzle number stays at 10.
		Assert.Null(game.getNextPuzzle(0));
		Assert.Equal(10, game.getCurrentPuzzleNumber());
	}

	[Fact]
	public void EveryGeneratorsEquationHoldsWithItsAnswerAmongThreeDistinctChoices()
	{
		Dictionary<System.Type, string> symbols = new Dictionary<System.Type, string> {
			{ typeof(PuzzleContainer.PuzzleKidsSum), "+" }, { typeof(PuzzleContainer.PuzzleKidsSubtraction), "-" },
			{ typeof(PuzzleContainer.PuzzleKidsMultiplication), "*" }, { typeof(PuzzleContainer.PuzzleKidsDivision), "/" },
		};
		int generators = 0;
		foreach (KeyValuePair<System.Type, string> kind in symbols) {
			// Reflection finds every public static method whose name starts with GenerateRandom,
			// 32 across the four kinds, and runs each one 300 times.
			foreach (MethodInfo generator in kind.Key.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name.StartsWith("GenerateRandom"))) {
				generators++;
				for (int i = 0; i < 300; i++) AssertHolds((PuzzleContainer.Puzzle)generator.Invoke(null, null), kind.Value);
			}
		}
		Assert.Equal(32, generators);
		AssertHolds(PuzzleContainer.Puzzle.GenerateTutorial(), "+");
	}

	static void AssertHolds(PuzzleContainer.Puzzle puzzle, string symbol)
	{
		// The equation runs left term, sign, right term, equals sign, result. Exactly one term is
		// the GUESS_POS placeholder, which is replaced by the answer before the check.
		ArrayList equation = puzzle.GetEquation();
		Assert.Equal(5, equation.Count);
		Assert.Equal(symbol, equation[1]);
		Assert.Equal("=", equation[3]);
		Assert.Single(equation.Cast<string>(), term => term == PuzzleContainer.Puzzle.GUESS_POS);
		// Terms are parsed as long so that a product cannot overflow the check.
		long[] terms = new long[3];
		for (int i = 0; i < 3; i++) {
			string term = (string)equation[2 * i];
			terms[i] = long.Parse(term == PuzzleContainer.Puzzle.GUESS_POS ? puzzle.GetAnswer() : term);
		}
		switch (symbol) {
			case "+": Assert.Equal(terms[2], terms[0] + terms[1]); break;
			case "-": Assert.Equal(terms[2], terms[0] - terms[1]); break;
			case "*": Assert.Equal(terms[2], terms[0] * terms[1]); break;
			// Division is checked as first = second × result with a nonzero divisor, so it holds
			// only for exact quotients.
			default: Assert.Equal(terms[0], terms[1] * terms[2]); Assert.NotEqual(0, terms[1]); break;
		}
		List<string> choices = puzzle.GetPossibilities().Cast<string>().ToList();
		Assert.Equal(3, choices.Distinct().Count());
		Assert.Contains(puzzle.GetAnswer(), choices);
	}

	[Fact]
	public void PossibilitiesComeFromTwentyOneValuesAroundTheAnswerShiftedUpToStartAtZero()
	{
		// Window takes the extremes of many draws: 3 gives 0 to 20, 25 gives 25 ± 10, and -5 keeps
		// its -15 to 5.
		Assert.Equal((0, 20), Window(3));
		Assert.Equal((15, 35), Window(25));
		Assert.Equal((-15, 5), Window(-5));
	}

	static (int, int) Window(int answer)
	{
		List<int> values = new List<int>();
		for (int i = 0; i < 2000; i++) {
			values.AddRange(PuzzleContainer.Puzzle.GenerateRandomPossibilities(answer).Cast<string>().Select(int.Parse));
		}
		return (values.Min(), values.Max());
	}

	[Fact]
	public void EasyAndHardDispatchGiveNullForRandom()
	{
		foreach (LEVELS level in new[] { LEVELS.LEVEL_1, LEVELS.LEVEL_2, LEVELS.LEVEL_3, LEVELS.LEVEL_4 }) {
			Assert.Null(PuzzleContainer.Puzzle.GeneratePuzzleEasy(OPERATION.RANDOM, level));
			Assert.Null(PuzzleContainer.Puzzle.GeneratePuzzleHard(OPERATION.RANDOM, level));
			Assert.IsType<PuzzleContainer.PuzzleKidsSubtraction>(PuzzleContainer.Puzzle.GeneratePuzzleEasy(OPERATION.SUBTRACTION, level));
			Assert.IsType<PuzzleContainer.PuzzleKidsMultiplication>(PuzzleContainer.Puzzle.GeneratePuzzleHard(OPERATION.MULTIPLICATION, level));
		}
	}

	[Fact]
	public void CalcPlacesCentresTheBoxesRightToLeftWithGapsOfAtMostOne()
	{
		Load("GameScene");
		// Places run right to left. With width 1.15 they step by 2.15, one box plus a gap of one,
		// and two boxes sit half a step either side of 0; width 6 steps by 5.5. Both launchers
		// give the same places.
		Assert.Equal(new[] { 2.15f, 0f, -2.15f }, PieceLauncherController.CalcPlaces(1.15f, 3), new Close());
		Assert.Equal(new[] { 1.075f, -1.075f }, PieceLauncherController.CalcPlaces(1.15f, 2), new Close());
		Assert.Equal(new[] { 5.5f, 0f, -5.5f }, PieceLauncherController.CalcPlaces(6f, 3), new Close());
		Assert.Equal(new[] { 5.5f, 0f, -5.5f }, TutorialPieceLauncherController.CalcPlaces(6f, 3), new Close());
		Assert.Equal(new[] { 1.075f, -1.075f }, TutorialPieceLauncherController.CalcPlaces(1.15f, 2), new Close());
	}

	class Close : IEqualityComparer<float>
	{
		/// <summary>
		/// Floats match within 1e-4, and the constant hash leaves every match to Equals.
		/// </summary>
		public bool Equals(float a, float b) { return System.Math.Abs(a - b) < 1e-4; }

		public int GetHashCode(float value) { return 0; }
	}

	static List<PuzzleContainer.Puzzle> Puzzles(GameContainer.Game game)
	{
		List<PuzzleContainer.Puzzle> puzzles = new List<PuzzleContainer.Puzzle>();
		// The first call passes -1, as a round's first call does; later calls pass 0 so the total
		// stays unchanged, until null marks the end of the round.
		for (PuzzleContainer.Puzzle puzzle = game.getNextPuzzle(-1); puzzle != null; puzzle = game.getNextPuzzle(0)) puzzles.Add(puzzle);
		return puzzles;
	}
}
