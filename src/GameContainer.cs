/*
 * Builds and serves one round of arithmetic puzzles for a chosen level and operation. The Game
 * constructor dispatches on the level to one of four generator methods, each of which fills
 * puzzleList by calling the static generators on the sum, subtraction, multiplication and division
 * puzzle types, and for RANDOM shuffles the result. The score array is then sized to the final
 * list. Callers step through the round with getNextPuzzle, passing the score earned on the puzzle
 * they just finished, and read progress back through the count, current number and total score
 * getters.
 */
using System;
using System.Collections;
using UnityEngine;

public class GameContainer : MonoBehaviour {
	
	
	
	
	
	/// <summary>
	/// Holds the generated puzzle list, a per-puzzle score slot and a cursor; the cursor only moves
	/// forward, so a Game serves a single pass and a new instance is needed to replay.
	/// </summary>
	public class Game {
		/// <summary>
		/// Used only as the initial capacity of puzzleList, so it does not cap or fix the round
		/// length; the actual count comes from the generator loops.
		/// </summary>
		const int NUMBER_PUZZLES = 20;
		
		/// <summary>
		/// Per-operation counts for RANDOM rounds at every level: 3 easy plus 2 hard for each of
		/// the four operations gives 4 × 5 = 20 puzzles.
		/// </summary>
		const int EASY_RNG = 3;
		const int HARD_RNG = 2;
		
		/// <summary>
		/// Single-operation counts for level 1: 8 easy plus 2 hard gives a 10-puzzle round.
		/// </summary>
		const int EASY_LVL1_OP = 8;
		const int HARD_LVL1_OP = 2;
		
		/// <summary>
		/// Single-operation counts for level 2: 12 easy plus 3 hard gives 15 puzzles.
		/// </summary>
		const int EASY_LVL2_OP = 12;
		const int HARD_LVL2_OP = 3;
		
		/// <summary>
		/// Single-operation counts shared by levels 3 and 4: 15 easy plus 5 hard gives 20 puzzles.
		/// </summary>
		const int EASY_OP = 15;
		const int HARD_OP = 5;
		



		/// <summary>
		/// Puzzles in play order; entries are cast to PuzzleContainer.Puzzle when read, so any
		/// other type stored here would throw on access.
		/// </summary>
		ArrayList puzzleList;
		/// <summary>
		/// One score per puzzle, indexed like puzzleList; slots not yet reported stay 0 and so add
		/// nothing to the total.
		/// </summary>
		int[] scores;
		/// <summary>
		/// Index of the puzzle the next getNextPuzzle call will return, which equals how many
		/// puzzles have been handed out so far.
		/// </summary>
		int nextPuzzle;
		
		/// <summary>
		/// Generates the whole round up front. A level outside the four handled cases adds nothing,
		/// leaving an empty list, a zero-length score array and a game whose first getNextPuzzle
		/// returns null.
		/// </summary>
		public Game(PuzzleContainer.Puzzle.LEVELS level, PuzzleContainer.Puzzle.OPERATION operation) {
			puzzleList = new ArrayList(NUMBER_PUZZLES);
			switch (level) {
				case PuzzleContainer.Puzzle.LEVELS.LEVEL_1:
					GeneratePuzzlesLevel1(operation);
					break;
				case PuzzleContainer.Puzzle.LEVELS.LEVEL_2:
					GeneratePuzzlesLevel2(operation);
					break;
				case PuzzleContainer.Puzzle.LEVELS.LEVEL_3:
					GeneratePuzzlesLevel3(operation);
					break;
				case PuzzleContainer.Puzzle.LEVELS.LEVEL_4:
					GeneratePuzzlesLevel4(operation);
					break;
			}
			// Sized after generation rather than from NUMBER_PUZZLES, so a 10- or 15-puzzle round
			// gets exactly that many slots and getNextPuzzle cannot index past the end.
			scores = new int[puzzleList.Count];
		}
		
		/// <summary>
		/// Fisher–Yates shuffle done in place: the list passed in is reordered and the same
		/// instance is returned. Lists of zero or one element come back unchanged because the loop
		/// needs n &gt; 1.
		/// </summary>
		public ArrayList ShufflePuzzles(ArrayList list) {
			int n = list.Count;
			while (n > 1) {
				n--;
				// UnityEngine.Random.Range with int arguments excludes the upper bound, so k falls
				// in 0..n and an element may swap with itself; on the first pass of a 20-item list
				// n is 19 and k is 0..19.
				int k = UnityEngine.Random.Range(0, n+1);
				// The cast throws InvalidCastException if the list holds a non-null value of
				// another type.
				PuzzleContainer.Puzzle value = (PuzzleContainer.Puzzle) list[k];
				list[k] = list[n];
				list[n] = value;
			}
			return list;
		}
		
		/// <summary>
		/// Fills puzzleList with level 1 puzzles. RANDOM mixes all four operations and is the only
		/// case that shuffles; the single-operation cases leave every easy puzzle before every hard
		/// one, so the round gets harder toward its end. An operation value not listed leaves the
		/// list empty.
		/// </summary>
		void GeneratePuzzlesLevel1 (PuzzleContainer.Puzzle.OPERATION operation) {
			switch (operation) {
				case PuzzleContainer.Puzzle.OPERATION.RANDOM:
					//Generating easy sums
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomEasyLevel1Sum();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard sums
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomHardLevel1Sum();
						puzzleList.Add(puzzle);
					}
					
					//Generating easy subtractions
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomEasyLevel1Subtraction();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard subtractions
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomHardLevel1Subtraction();
						puzzleList.Add(puzzle);
					}
					
					//Generating easy multiplications
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomEasyLevel1Multiplication();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard multiplications
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomHardLevel1Multiplication();
						puzzleList.Add(puzzle);
					}
					
					//Generating easy divisions
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomEasyLevel1Division();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard divisions
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomHardLevel1Division();
						puzzleList.Add(puzzle);
					}
					
					// Without this the mixed round would be served in generation order: three easy
					// sums, two hard sums, then the subtractions, and so on.
					puzzleList = ShufflePuzzles(puzzleList);
					break;
				// 10 puzzles in total: 8 easy then 2 hard, in that order.
				case PuzzleContainer.Puzzle.OPERATION.SUM:
					for (int i = 0; i < EASY_LVL1_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomEasyLevel1Sum();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard sums
					for (int i = 0; i < HARD_LVL1_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomHardLevel1Sum();
						puzzleList.Add(puzzle);
					}
					break;
				// Same 8 easy plus 2 hard pattern as SUM, using the subtraction generators.
				case PuzzleContainer.Puzzle.OPERATION.SUBTRACTION:
					for (int i = 0; i < EASY_LVL1_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomEasyLevel1Subtraction();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard subtractions
					for (int i = 0; i < HARD_LVL1_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomHardLevel1Subtraction();
						puzzleList.Add(puzzle);
					}
					break;
				// Same 8 + 2 split, using the multiplication generators.
				case PuzzleContainer.Puzzle.OPERATION.MULTIPLICATION:
					//Generating easy multiplications
					for (int i = 0; i < EASY_LVL1_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomEasyLevel1Multiplication();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard multiplications
					for (int i = 0; i < HARD_LVL1_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomHardLevel1Multiplication();
						puzzleList.Add(puzzle);
					}
					break;
				// Same 8 + 2 split, using the division generators.
				case PuzzleContainer.Puzzle.OPERATION.DIVISION:
					//Generating easy divisions
					for (int i = 0; i < EASY_LVL1_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomEasyLevel1Division();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard divisions
					for (int i = 0; i < HARD_LVL1_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomHardLevel1Division();
						puzzleList.Add(puzzle);
					}
					break;
			}
		}
		
		/// <summary>
		/// Level 2 counterpart of GeneratePuzzlesLevel1: RANDOM yields the shuffled 20-puzzle mix
		/// built from the level 2 generators, and each single operation yields 12 easy then 3 hard,
		/// 15 in all, unshuffled.
		/// </summary>
		void GeneratePuzzlesLevel2 (PuzzleContainer.Puzzle.OPERATION operation) {
			switch (operation) {
				case PuzzleContainer.Puzzle.OPERATION.RANDOM:
					//Generating easy sums
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomEasyLevel2Sum();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard sums
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomHardLevel2Sum();
						puzzleList.Add(puzzle);
					}
					
					//Generating easy subtractions
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomEasyLevel2Subtraction();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard subtractions
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomHardLevel2Subtraction();
						puzzleList.Add(puzzle);
					}
					
					//Generating easy multiplications
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomEasyLevel2Multiplication();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard multiplications
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomHardLevel2Multiplication();
						puzzleList.Add(puzzle);
					}
					
					//Generating easy divisions
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomEasyLevel2Division();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard divisions
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomHardLevel2Division();
						puzzleList.Add(puzzle);
					}
					
					// Shuffling only the RANDOM case keeps the single-operation rounds ordered
					// from easy to hard.
					puzzleList = ShufflePuzzles(puzzleList);
					break;
				// 15 puzzles: indexes 0–11 are easy and 12–14 hard.
				case PuzzleContainer.Puzzle.OPERATION.SUM:
					//Generating easy sums
					for (int i = 0; i < EASY_LVL2_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomEasyLevel2Sum();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard sums
					for (int i = 0; i < HARD_LVL2_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomHardLevel2Sum();
						puzzleList.Add(puzzle);
					}
					break;
				case PuzzleContainer.Puzzle.OPERATION.SUBTRACTION:
					//Generating easy subtractions
					for (int i = 0; i < EASY_LVL2_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomEasyLevel2Subtraction();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard subtractions
					for (int i = 0; i < HARD_LVL2_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomHardLevel2Subtraction();
						puzzleList.Add(puzzle);
					}
					break;
				case PuzzleContainer.Puzzle.OPERATION.MULTIPLICATION:
					//Generating easy multiplications
					for (int i = 0; i < EASY_LVL2_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomEasyLevel2Multiplication();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard multiplications
					for (int i = 0; i < HARD_LVL2_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomHardLevel2Multiplication();
						puzzleList.Add(puzzle);
					}
					break;
				case PuzzleContainer.Puzzle.OPERATION.DIVISION:
					//Generating easy divisions
					for (int i = 0; i < EASY_LVL2_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomEasyLevel2Division();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard divisions
					for (int i = 0; i < HARD_LVL2_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomHardLevel2Division();
						puzzleList.Add(puzzle);
					}
					break;
			}
		}
		
		/// <summary>
		/// Level 3 generation using the level 3 generators. RANDOM gives the same shuffled
		/// 20-puzzle mix as the lower levels, while single operations switch to EASY_OP and
		/// HARD_OP, giving 15 easy then 5 hard, also 20.
		/// </summary>
		void GeneratePuzzlesLevel3 (PuzzleContainer.Puzzle.OPERATION operation) {
			switch (operation) {
				case PuzzleContainer.Puzzle.OPERATION.RANDOM:
					//Generating easy sums
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomEasyLevel3Sum();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard sums
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomHardLevel3Sum();
						puzzleList.Add(puzzle);
					}
					
					//Generating easy subtractions
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomEasyLevel3Subtraction();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard subtractions
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomHardLevel3Subtraction();
						puzzleList.Add(puzzle);
					}
					
					//Generating easy multiplications
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomEasyLevel3Multiplication();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard multiplications
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomHardLevel3Multiplication();
						puzzleList.Add(puzzle);
					}
					
					//Generating easy divisions
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomEasyLevel3Division();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard divisions
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomHardLevel3Division();
						puzzleList.Add(puzzle);
					}
					
					puzzleList = ShufflePuzzles(puzzleList);
					break;
				// Indexes 0–14 are easy and 15–19 hard; there is no shuffle.
				case PuzzleContainer.Puzzle.OPERATION.SUM:
					//Generating easy sums
					for (int i = 0; i < EASY_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomEasyLevel3Sum();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard sums
					for (int i = 0; i < HARD_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomHardLevel3Sum();
						puzzleList.Add(puzzle);
					}
					
					break;
				case PuzzleContainer.Puzzle.OPERATION.SUBTRACTION:
					//Generating easy subtractions
					for (int i = 0; i < EASY_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomEasyLevel3Subtraction();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard subtractions
					for (int i = 0; i < HARD_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomHardLevel3Subtraction();
						puzzleList.Add(puzzle);
					}
					break;
				case PuzzleContainer.Puzzle.OPERATION.MULTIPLICATION:
					//Generating easy multiplications
					for (int i = 0; i < EASY_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomEasyLevel3Multiplication();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard multiplications
					for (int i = 0; i < HARD_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomHardLevel3Multiplication();
						puzzleList.Add(puzzle);
					}
					break;
				case PuzzleContainer.Puzzle.OPERATION.DIVISION:
					//Generating easy divisions
					for (int i = 0; i < EASY_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomEasyLevel3Division();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard divisions
					for (int i = 0; i < HARD_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomHardLevel3Division();
						puzzleList.Add(puzzle);
					}
					break;
			}
		}
		
		/// <summary>
		/// Level 4 generation, identical in counts and ordering to level 3 but calling the level 4
		/// generators.
		/// </summary>
		void GeneratePuzzlesLevel4 (PuzzleContainer.Puzzle.OPERATION operation) {
			switch (operation) {
				case PuzzleContainer.Puzzle.OPERATION.RANDOM:
					//Generating easy sums
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomEasyLevel4Sum();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard sums
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomHardLevel4Sum();
						puzzleList.Add(puzzle);
					}
					
					//Generating easy subtractions
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomEasyLevel4Subtraction();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard subtractions
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomHardLevel4Subtraction();
						puzzleList.Add(puzzle);
					}
					
					//Generating easy multiplications
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomEasyLevel4Multiplication();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard multiplications
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomHardLevel4Multiplication();
						puzzleList.Add(puzzle);
					}
					
					//Generating easy divisions
					for (int i = 0; i < EASY_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomEasyLevel4Division();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard divisions
					for (int i = 0; i < HARD_RNG; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomHardLevel4Division();
						puzzleList.Add(puzzle);
					}
					
					// Only the mixed round is shuffled, as at the other levels.
					puzzleList = ShufflePuzzles(puzzleList);
					break;
				case PuzzleContainer.Puzzle.OPERATION.SUM:
					//Generating easy sums
					for (int i = 0; i < EASY_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomEasyLevel4Sum();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard sums
					for (int i = 0; i < HARD_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSum.GenerateRandomHardLevel4Sum();
						puzzleList.Add(puzzle);
					}
					
					break;
				case PuzzleContainer.Puzzle.OPERATION.SUBTRACTION:
					//Generating easy subtractions
					for (int i = 0; i < EASY_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomEasyLevel4Subtraction();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard subtractions
					for (int i = 0; i < HARD_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsSubtraction.GenerateRandomHardLevel4Subtraction();
						puzzleList.Add(puzzle);
					}
					break;
				case PuzzleContainer.Puzzle.OPERATION.MULTIPLICATION:
					//Generating easy multiplications
					for (int i = 0; i < EASY_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomEasyLevel4Multiplication();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard multiplications
					for (int i = 0; i < HARD_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsMultiplication.GenerateRandomHardLevel4Multiplication();
						puzzleList.Add(puzzle);
					}
					break;
				case PuzzleContainer.Puzzle.OPERATION.DIVISION:
					//Generating easy divisions
					for (int i = 0; i < EASY_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomEasyLevel4Division();
						puzzleList.Add(puzzle);
					}
					
					//Generating hard divisions
					for (int i = 0; i < HARD_OP; i++)
					{
						PuzzleContainer.Puzzle puzzle = PuzzleContainer.PuzzleKidsDivision.GenerateRandomHardLevel4Division();
						puzzleList.Add(puzzle);
					}
					break;
			}
		}
		
		/// <summary>
		/// Returns false as soon as any generator returned null, so the caller can rebuild the
		/// round; an empty list counts as valid.
		/// </summary>
		public bool validatePuzzles()
		{
			foreach (PuzzleContainer.Puzzle puzzle in puzzleList) {
				if (puzzle == null) {
					return false;	
				}
			}
			return true;
		}
		
		/// <summary>
		/// Because the cursor is incremented when a puzzle is handed out, this is the 1-based
		/// number of the puzzle currently shown: 1 right after the first getNextPuzzle call, and 0
		/// before any.
		/// </summary>
		public int getCurrentPuzzleNumber() {
			return nextPuzzle;
		}
		
		public int getPuzzleCount() {
			return puzzleList.Count;
		}
		
		/// <summary>
		/// Sums every slot, including unfilled ones that are still 0, so mid-round it equals the
		/// sum of the finished puzzles' scores.
		/// </summary>
		public int getTotalScore() {
			int total = 0;
			for (int i = 0; i < scores.Length; i++) {
				total += scores[i];
			}
			return total;
		}
		
		/// <summary>
		/// Records the score of the puzzle handed out last time, then returns the next puzzle, or
		/// null once all are used. The first call has nothing to record, so its argument is
		/// ignored.
		/// </summary>
		public PuzzleContainer.Puzzle getNextPuzzle(int score) {
			// At 0 nothing has been handed out yet, so there is no slot to write.
			if (nextPuzzle > 0) {
				scores[nextPuzzle - 1] = score;
			}
			// Trace for a 20-puzzle round: the 21st call finds nextPuzzle 20, writes its score
			// into scores[19], then fails this test and returns null. The cursor stays at 20, so
			// any further call overwrites scores[19] again.
			if (nextPuzzle <= (getPuzzleCount() - 1))
			{
				PuzzleContainer.Puzzle puzzle = (PuzzleContainer.Puzzle) puzzleList[nextPuzzle];
				nextPuzzle++;
				return puzzle;
			}
			else {
				return null;
			}
		}
	}
}
