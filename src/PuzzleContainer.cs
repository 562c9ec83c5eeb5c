using System.Collections;
using UnityEngine;

/// <summary>
/// MonoBehaviour that hosts the puzzle types. Nesting them here is what lets Puzzle.Log call the
/// inherited print without a prefix.
/// </summary>
public class PuzzleContainer : MonoBehaviour {

	/// <summary>
	/// Base type for one question. The equation is five strings: left term, operator, right term,
	/// "=", right side, with GUESS_POS in the hidden slot. The possibilities hold
	/// NUMERO_POSSIBILIDADES strings, and one of them equals GetAnswer().
	/// </summary>
	public abstract class Puzzle {

		/// <summary>
		/// RANDOM has no case in either factory. Passing it logs a warning and returns null, so
		/// callers must choose a concrete operation first.
		/// </summary>
		public enum OPERATION { SUM = 0, SUBTRACTION = 1, MULTIPLICATION = 2, DIVISION = 3, RANDOM = 4 }
		/// <summary>
		/// A value outside LEVEL_1..LEVEL_4, e.g. from a cast int, reaches the default branch and
		/// also returns null.
		/// </summary>
		public enum LEVELS { LEVEL_1 = 0, LEVEL_2 = 1, LEVEL_3 = 2, LEVEL_4 = 3 }

		/// <summary>
		/// Marks the hidden term. The easy generators and the tutorial write a literal "?" instead,
		/// so changing this value would make their equations differ from the hard ones.
		/// </summary>
		public const string GUESS_POS = "?";
		/// <summary>
		/// Total number of choices, the correct one included. It must stay at or below 21, the size
		/// of the window GenerateRandomPossibilities draws from, or that loop never finishes.
		/// </summary>
		private const int NUMERO_POSSIBILIDADES = 3;

		public abstract ArrayList GetEquation();

		public abstract ArrayList GetPossibilities();

		public abstract string GetAnswer();


		/// <summary>
		/// A fixed 2 + 2 question. Its choices are not shuffled, so "4" is always the middle one,
		/// and the answer text must match one choice exactly.
		/// </summary>
		public static Puzzle GenerateTutorial() {

			ArrayList equation = new ArrayList();
			equation.Add("2");
			equation.Add("+");
			equation.Add("2");
			equation.Add("=");
			equation.Add("?");

			ArrayList possibilities = new ArrayList();
			possibilities.Add("3");
			possibilities.Add("4");
			possibilities.Add("5");

			string answer = "4";

			// Built directly through the constructor, so GenerateRandomPossibilities is never
			// called for it.
			return new PuzzleKidsSum(equation, possibilities, answer);
		}

		/// <summary>
		/// Picks the easy generator for the level and operation. It returns null, after a warning,
		/// for RANDOM or an unknown level.
		/// </summary>
		public static Puzzle GeneratePuzzleEasy(OPERATION operation, LEVELS level) {

			switch (level) {
				case LEVELS.LEVEL_1:
					{
						switch (operation) {
							case OPERATION.SUM:
								return PuzzleKidsSum.GenerateRandomEasyLevel1Sum();
							case OPERATION.SUBTRACTION:
								return PuzzleKidsSubtraction.GenerateRandomEasyLevel1Subtraction();
							case OPERATION.MULTIPLICATION:
								return PuzzleKidsMultiplication.GenerateRandomEasyLevel1Multiplication();
							case OPERATION.DIVISION:
								return PuzzleKidsDivision.GenerateRandomEasyLevel1Division();
							default:
								Debug.LogWarning("No " + operation + " at " + level);
								return null;
						}
					}
				case LEVELS.LEVEL_2:
					{
						switch (operation) {
							case OPERATION.SUM:
								return PuzzleKidsSum.GenerateRandomEasyLevel2Sum();
							case OPERATION.SUBTRACTION:
								return PuzzleKidsSubtraction.GenerateRandomEasyLevel2Subtraction();
							case OPERATION.MULTIPLICATION:
								return PuzzleKidsMultiplication.GenerateRandomEasyLevel2Multiplication();
							case OPERATION.DIVISION:
								return PuzzleKidsDivision.GenerateRandomEasyLevel2Division();
							default:
								Debug.LogWarning("No " + operation + " at " + level);
								return null;
						}
					}
				case LEVELS.LEVEL_3:
					{
						switch (operation) {
							case OPERATION.SUM:
								return PuzzleKidsSum.GenerateRandomEasyLevel3Sum();
							case OPERATION.SUBTRACTION:
								return PuzzleKidsSubtraction.GenerateRandomEasyLevel3Subtraction();
							case OPERATION.MULTIPLICATION:
								return PuzzleKidsMultiplication.GenerateRandomEasyLevel3Multiplication();
							case OPERATION.DIVISION:
								return PuzzleKidsDivision.GenerateRandomEasyLevel3Division();
							default:
								Debug.LogWarning("No " + operation + " at " + level);
								return null;
						}
					}
				case LEVELS.LEVEL_4:
					{
						switch (operation) {
							case OPERATION.SUM:
								return PuzzleKidsSum.GenerateRandomEasyLevel4Sum();
							case OPERATION.SUBTRACTION:
								return PuzzleKidsSubtraction.GenerateRandomEasyLevel4Subtraction();
							case OPERATION.MULTIPLICATION:
								return PuzzleKidsMultiplication.GenerateRandomEasyLevel4Multiplication();
							case OPERATION.DIVISION:
								return PuzzleKidsDivision.GenerateRandomEasyLevel4Division();
							default:
								Debug.LogWarning("No " + operation + " at " + level);
								return null;
						}
					}
				default:
					Debug.LogWarning("No " + level);
					return null;
			}
		}

		/// <summary>
		/// Same dispatch as GeneratePuzzleEasy but to the hard generators, with the same null
		/// results.
		/// </summary>
		public static Puzzle GeneratePuzzleHard(OPERATION operation, LEVELS level) {

			switch (level) {
				case LEVELS.LEVEL_1:
					{
						switch (operation) {
							case OPERATION.SUM:
								return PuzzleKidsSum.GenerateRandomHardLevel1Sum();
							case OPERATION.SUBTRACTION:
								return PuzzleKidsSubtraction.GenerateRandomHardLevel1Subtraction();
							case OPERATION.MULTIPLICATION:
								return PuzzleKidsMultiplication.GenerateRandomHardLevel1Multiplication();
							case OPERATION.DIVISION:
								return PuzzleKidsDivision.GenerateRandomHardLevel1Division();
							default:
								Debug.LogWarning("No " + operation + " at " + level);
								return null;
						}
					}
				case LEVELS.LEVEL_2:
					{
						switch (operation) {
							case OPERATION.SUM:
								return PuzzleKidsSum.GenerateRandomHardLevel2Sum();
							case OPERATION.SUBTRACTION:
								return PuzzleKidsSubtraction.GenerateRandomHardLevel2Subtraction();
							case OPERATION.MULTIPLICATION:
								return PuzzleKidsMultiplication.GenerateRandomHardLevel2Multiplication();
							case OPERATION.DIVISION:
								return PuzzleKidsDivision.GenerateRandomHardLevel2Division();
							default:
								Debug.LogWarning("No " + operation + " at " + level);
								return null;
						}
					}
				case LEVELS.LEVEL_3:
					{
						switch (operation) {
							case OPERATION.SUM:
								return PuzzleKidsSum.GenerateRandomHardLevel3Sum();
							case OPERATION.SUBTRACTION:
								return PuzzleKidsSubtraction.GenerateRandomHardLevel3Subtraction();
							case OPERATION.MULTIPLICATION:
								return PuzzleKidsMultiplication.GenerateRandomHardLevel3Multiplication();
							case OPERATION.DIVISION:
								return PuzzleKidsDivision.GenerateRandomHardLevel3Division();
							default:
								Debug.LogWarning("No " + operation + " at " + level);
								return null;
						}
					}
				case LEVELS.LEVEL_4:
					{
						switch (operation) {
							case OPERATION.SUM:
								return PuzzleKidsSum.GenerateRandomHardLevel4Sum();
							case OPERATION.SUBTRACTION:
								return PuzzleKidsSubtraction.GenerateRandomHardLevel4Subtraction();
							case OPERATION.MULTIPLICATION:
								return PuzzleKidsMultiplication.GenerateRandomHardLevel4Multiplication();
							case OPERATION.DIVISION:
								return PuzzleKidsDivision.GenerateRandomHardLevel4Division();
							default:
								Debug.LogWarning("No " + operation + " at " + level);
								return null;
						}
					}
				default:
					Debug.LogWarning("No " + level);
					return null;
			}
		}

		/// <summary>
		/// Builds the answer choices as strings: the correct value plus distinct random values from
		/// a window of 21 integers around it, returned in random order. The window runs from
		/// correctValue - 10 to correctValue + 10, shifted up to start at 0 when a non-negative
		/// value would push it below zero. Example: correctValue 3 gives -7..13, shifted to 0..20;
		/// correctValue 25 stays 15..35.
		/// </summary>
		public static ArrayList GenerateRandomPossibilities(int correctValue) {

			ArrayList possibilities = new ArrayList();

			//yup, it's mess code
			int numeroMaior = correctValue + 10;
			int numeroMenor = correctValue - 10;
			// Only a non-negative answer gets the shift. A negative correct value keeps its window
			// on both sides of zero.
			if (correctValue >= 0) {
				if (numeroMenor < 0) {
					// Raises the upper bound by as much as the lower bound fell below zero, so the
					// window keeps 21 values. Example: numeroMenor -7 and numeroMaior 13 become 0
					// and 20.
					numeroMaior -= numeroMenor;
					numeroMenor = 0;
				}
			}

			// The correct value goes in first, so it is always one of the choices, and the loop
			// below can never add it a second time.
			possibilities.Add(string.Empty + correctValue);

			// Starts at 1 because the correct value is already in the list.
			int count = 1;
			do {
				// The int overload of Random.Range excludes its upper bound, hence the + 1 so
				// numeroMaior itself can be drawn.
				int randomValue = Random.Range(numeroMenor, numeroMaior + 1);
				// Duplicates are found by comparing text. This works because every entry is built
				// the same way from an int. The loop always ends, since the window holds 21
				// distinct values and only three are needed.
				if (!possibilities.Contains(string.Empty + randomValue)) {
					possibilities.Add(string.Empty + randomValue);
					count++;
				}
			} while (count < NUMERO_POSSIBILIDADES);

			// Without the shuffle the correct answer would always be the first choice.
			possibilities = ShuffleList(possibilities);

			return possibilities;
		}

		/// <summary>
		/// Prints the equation, the choices and the answer to the console, one entry per line. The
		/// foreach casts each item to string, so a list holding anything else throws.
		/// </summary>
		public void Log() {
			foreach (string equation1 in this.GetEquation()) {
				print(equation1);
			}

			foreach (string possibility in this.GetPossibilities()) {
				print(possibility);
			}

			print(this.GetAnswer());
		}

		/// <summary>
		/// Returns a new list in random order and empties inputList as it goes, so the caller's
		/// list is left empty. An empty input gives an empty result.
		/// </summary>
		private static ArrayList ShuffleList(ArrayList inputList) {
			ArrayList randomList = new ArrayList();
			int randomIndex = 0;
			while (inputList.Count > 0) {
				// Random.Range with ints excludes the maximum, so the index always lies in
				// 0..Count-1 and each remaining item has the same chance.
				randomIndex = Random.Range(0, inputList.Count); //Choose a random object in the list
				randomList.Add(inputList[randomIndex]); //add it to the new, random list
				inputList.RemoveAt(randomIndex); //remove to avoid duplicates
			}

			return randomList; //return the new random list
		}
	}

	/// <summary>
	/// Sum question. The constructor keeps the lists it is given, not copies, so changes made
	/// through GetEquation or GetPossibilities alter this puzzle.
	/// </summary>
	public class PuzzleKidsSum : Puzzle {

		ArrayList equation;
		ArrayList possibilities;

		string correctValue;


		public PuzzleKidsSum(ArrayList equation, ArrayList possibilities, string correctValue) {
			this.equation = equation;
			this.possibilities = possibilities;
			this.correctValue = correctValue;
		}

		public override ArrayList GetEquation() {
			return equation;
		}

		public override ArrayList GetPossibilities() {
			return possibilities;
		}

		public override string GetAnswer() {
			return correctValue;
		}

		/// <summary>
		/// Two values of 1..10 each, so the sum is 2..20, and the sum is always the term asked.
		/// Example: 4 and 9 give "4 + 9 = ?" with answer 13.
		/// </summary>
		public static PuzzleKidsSum GenerateRandomEasyLevel1Sum() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 20 (ate por que e mt foda)
				nem menores que zero (por que tbm e mt foda)
				tambem nao ira dar maior que 10 em cada casa (pq facil)
				tbm não sera inferior a um (pq facil)
			**/
			int resultada = 0;
			int maxResultado = 10;
			// Despite its name, minResultado is the upper bound of the second value, equal to
			// maxResultado.
			int minResultado = 10;
			int minValue = 1;

			// The + 1 makes the maximum reachable, because the int overload of Random.Range
			// excludes it.
			int primeiroValor = Random.Range(minValue, maxResultado + 1);
			int segundoValor = Random.Range(minValue, minResultado + 1);
			int resultadoFinal = primeiroValor + segundoValor;

			equation.Add(string.Empty + primeiroValor);
			equation.Add("+");
			equation.Add(string.Empty + segundoValor);
			equation.Add("=");
			equation.Add("?");

			// correctValue and the first choice are both made as string.Empty plus the same int,
			// so the answer text always matches one choice exactly.
			correctValue = string.Empty + resultadoFinal;

			resultada = resultadoFinal;

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSum puzzle = new PuzzleContainer.PuzzleKidsSum(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Same ranges as easy level 1, with one of the three terms hidden at random.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSum GenerateRandomHardLevel1Sum() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 20 (ate por que e mt foda)
				nem menores que zero (por que tbm e mt foda)
				tambem nao ira dar maior que 10 em cada casa (pq facil)
				tbm não sera inferior a um (pq facil)
			**/
			int resultada = 0;
			int maxResultado = 10;
			int minResultado = 10;
			int minValue = 1;

			int primeiroValor = Random.Range(minValue, maxResultado + 1);
			int segundoValor = Random.Range(minValue, minResultado + 1);
			int resultadoFinal = primeiroValor + segundoValor;

			// aEsconder is 1, 2 or 3 with equal chance, since the upper bound 4 is excluded.
			// Exactly one branch below sets correctValue and resultada, so neither keeps its
			// initial value.
			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			equation.Add("+");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSum puzzle = new PuzzleContainer.PuzzleKidsSum(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// 10..50 plus 10..20, so the sum is 20..70.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSum GenerateRandomEasyLevel2Sum() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 70 (ate por que e mt foda)
				nem menores que dez (por que tbm e mt foda)
				tambem nao ira dar maior que 50 na primeira casa e 20 na segunda (pq facil)
				tbm não sera inferior a dez na primeira casa e dez na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 50;
			int maxSegundoResultado = 20;
			int minResultado = 10;

			int primeiroValor = Random.Range(minResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor + segundoValor;

			equation.Add(string.Empty + primeiroValor);
			equation.Add("+");
			equation.Add(string.Empty + segundoValor);
			equation.Add("=");
			equation.Add("?");

			correctValue = string.Empty + resultadoFinal;

			resultada = resultadoFinal;

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSum puzzle = new PuzzleContainer.PuzzleKidsSum(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Same ranges as easy level 2, with any of the three terms hidden.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSum GenerateRandomHardLevel2Sum() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;


			/**
				Nao ira dar numeros maiores que 70 (ate por que e mt foda)
				nem menores que dez (por que tbm e mt foda)
				tambem nao ira dar maior que 50 na primeira casa e 20 na segunda (pq facil)
				tbm não sera inferior a dez na primeira casa e dez na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 50;
			int maxSegundoResultado = 20;
			int minResultado = 10;

			int primeiroValor = Random.Range(minResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor + segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			equation.Add("+");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSum puzzle = new PuzzleContainer.PuzzleKidsSum(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// 1..500 plus 1..100, so the sum is 2..600. This easy generator hides a random term, like
		/// the hard ones.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSum GenerateRandomEasyLevel3Sum() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 600 (ate por que e mt foda)
				nem menores que um (por que tbm e mt foda)
				tambem nao ira dar maior que 500 na primeira casa e 100 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e um na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 500;
			int maxSegundoResultado = 100;
			int minResultado = 1;

			int primeiroValor = Random.Range(minResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor + segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			equation.Add("+");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSum puzzle = new PuzzleContainer.PuzzleKidsSum(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// 1..500 plus 10..200, so the sum is 11..700.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSum GenerateRandomHardLevel3Sum() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;


			/**
				Nao ira dar numeros maiores que 700 (ate por que e mt foda)
				nem menores que dez (por que tbm e mt foda)
				tambem nao ira dar maior que 500 na primeira casa e 200 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e dez na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 500;
			int maxSegundoResultado = 200;
			int minPrimeiroResultado = 1;
			int minSegundoResultado = 10;

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minSegundoResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor + segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			equation.Add("+");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSum puzzle = new PuzzleContainer.PuzzleKidsSum(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// 1..1000 plus 1..500, so the sum is 2..1500. It hides a random term.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSum GenerateRandomEasyLevel4Sum() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 1500 (ate por que e mt foda)
				nem menores que um (por que tbm e mt foda)
				tambem nao ira dar maior que 1000 na primeira casa e 500 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e um na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 1000;
			int maxSegundoResultado = 500;
			int minResultado = 1;

			int primeiroValor = Random.Range(minResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor + segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			equation.Add("+");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSum puzzle = new PuzzleContainer.PuzzleKidsSum(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// 1..2000 plus 100..1000, so the sum is 101..3000.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSum GenerateRandomHardLevel4Sum() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 3000 (ate por que e mt foda)
				nem menores que dez (por que tbm e mt foda)
				tambem nao ira dar maior que 2000 na primeira casa e 1000 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e cem na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 2000;
			int maxSegundoResultado = 1000;
			int minPrimeiroResultado = 1;
			int minSegundoResultado = 100;

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minSegundoResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor + segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			equation.Add("+");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSum puzzle = new PuzzleContainer.PuzzleKidsSum(equation, possibilities, correctValue);

			return puzzle;

		}

	}

	/// <summary>
	/// Difference question. Every generator orders its two values so the result is never negative.
	/// </summary>
	public class PuzzleKidsSubtraction : Puzzle {

		ArrayList equation;
		ArrayList possibilities;

		string correctValue;


		public PuzzleKidsSubtraction(ArrayList equation, ArrayList possibilities, string correctValue) {
			this.equation = equation;
			this.possibilities = possibilities;
			this.correctValue = correctValue;
		}

		public override ArrayList GetEquation() {
			return equation;
		}

		public override ArrayList GetPossibilities() {
			return possibilities;
		}

		public override string GetAnswer() {
			return correctValue;
		}

		/// <summary>
		/// Two values of 1..10, ordered larger first, so the result is 0..9. Example: draws 3 and 8
		/// give "8 - 3 = ?" with answer 5.
		/// </summary>
		public static PuzzleKidsSubtraction GenerateRandomEasyLevel1Subtraction() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 20 (ate por que e mt foda)
				nem menores que zero (por que tbm e mt foda)
				tambem nao ira dar maior que 10 em cada casa (pq facil)
				tbm não sera inferior a um (pq facil)
			**/
			int resultada = 0;
			int maxResultado = 10;
			int minResultado = 10;
			int minValue = 1;

			int primeiroValor = Random.Range(minValue, maxResultado + 1);
			int segundoValor = Random.Range(minValue, minResultado + 1);
			int VPrimeiro, VSegundo;

			// Swaps the values so the larger comes first, which keeps the result at zero or above.
			// Equal draws give 0, e.g. 6 - 6 = 0, and the choices for 0 then come from 0..20.
			if (primeiroValor > segundoValor) {
				VPrimeiro = primeiroValor;
				VSegundo = segundoValor;
			} else {
				VPrimeiro = segundoValor;
				VSegundo = primeiroValor;
			}

			int resultadoFinal = VPrimeiro - VSegundo;

			equation.Add(string.Empty + VPrimeiro);
			equation.Add("-");
			equation.Add(string.Empty + VSegundo);
			equation.Add("=");
			equation.Add("?");

			correctValue = string.Empty + resultadoFinal;

			resultada = resultadoFinal;

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSubtraction puzzle = new PuzzleContainer.PuzzleKidsSubtraction(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Same ranges as easy level 1, with any of the three terms hidden. The shown terms always
		/// satisfy VPrimeiro - VSegundo = resultadoFinal.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSubtraction GenerateRandomHardLevel1Subtraction() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 20 (ate por que e mt foda)
				nem menores que zero (por que tbm e mt foda)
				tambem nao ira dar maior que 10 em cada casa (pq facil)
				tbm não sera inferior a um (pq facil)
			**/
			int resultada = 0;
			int maxResultado = 10;
			int minResultado = 10;
			int minValue = 1;

			int primeiroValor = Random.Range(minValue, maxResultado + 1);
			int segundoValor = Random.Range(minValue, minResultado + 1);
			int VPrimeiro, VSegundo;

			if (primeiroValor > segundoValor) {
				VPrimeiro = primeiroValor;
				VSegundo = segundoValor;
			} else {
				VPrimeiro = segundoValor;
				VSegundo = primeiroValor;
			}

			int resultadoFinal = VPrimeiro - VSegundo;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + VPrimeiro;
				resultada = VPrimeiro;
			}
			else {
				equation.Add(string.Empty + VPrimeiro);
			}

			equation.Add("-");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + VSegundo;
				resultada = VSegundo;
			}
			else {
				equation.Add(string.Empty + VSegundo);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSubtraction puzzle = new PuzzleContainer.PuzzleKidsSubtraction(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Values 10..50 and 10..20, ordered larger first, so the result is 0..40.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSubtraction GenerateRandomEasyLevel2Subtraction() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 70 (ate por que e mt foda)
				nem menores que dez (por que tbm e mt foda)
				tambem nao ira dar maior que 50 na primeira casa e 20 na segunda (pq facil)
				tbm não sera inferior a dez na primeira casa e dez na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 50;
			int maxSegundoResultado = 20;
			int minResultado = 10;

			int primeiroValor = Random.Range(minResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minResultado, maxSegundoResultado + 1);
			int VPrimeiro, VSegundo;

			if (primeiroValor > segundoValor) {
				VPrimeiro = primeiroValor;
				VSegundo = segundoValor;
			} else {
				VPrimeiro = segundoValor;
				VSegundo = primeiroValor;
			}

			int resultadoFinal = VPrimeiro - VSegundo;

			equation.Add(string.Empty + VPrimeiro);
			equation.Add("-");
			equation.Add(string.Empty + VSegundo);
			equation.Add("=");
			equation.Add("?");

			correctValue = string.Empty + resultadoFinal;

			resultada = resultadoFinal;

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSubtraction puzzle = new PuzzleContainer.PuzzleKidsSubtraction(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Same ranges as easy level 2, with any of the three terms hidden.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSubtraction GenerateRandomHardLevel2Subtraction() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;


			/**
				Nao ira dar numeros maiores que 70 (ate por que e mt foda)
				nem menores que dez (por que tbm e mt foda)
				tambem nao ira dar maior que 50 na primeira casa e 20 na segunda (pq facil)
				tbm não sera inferior a dez na primeira casa e dez na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 50;
			int maxSegundoResultado = 20;
			int minResultado = 10;

			int primeiroValor = Random.Range(minResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minResultado, maxSegundoResultado + 1);
			int VPrimeiro, VSegundo;

			if (primeiroValor > segundoValor) {
				VPrimeiro = primeiroValor;
				VSegundo = segundoValor;
			} else {
				VPrimeiro = segundoValor;
				VSegundo = primeiroValor;
			}

			int resultadoFinal = VPrimeiro - VSegundo;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + VPrimeiro;
				resultada = VPrimeiro;
			}
			else {
				equation.Add(string.Empty + VPrimeiro);
			}

			equation.Add("-");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + VSegundo;
				resultada = VSegundo;
			}
			else {
				equation.Add(string.Empty + VSegundo);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSubtraction puzzle = new PuzzleContainer.PuzzleKidsSubtraction(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Values 1..500 and 1..100, so the result is 0..499. This easy generator also hides a
		/// random term.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSubtraction GenerateRandomEasyLevel3Subtraction() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 500 (ate por que e mt foda)
				nem menores que um (por que tbm e mt foda)
				tambem nao ira dar maior que 500 na primeira casa e 100 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e um na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 500;
			int maxSegundoResultado = 100;
			int minResultado = 1;

			int primeiroValor = Random.Range(minResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minResultado, maxSegundoResultado + 1);
			int VPrimeiro, VSegundo;

			if (primeiroValor > segundoValor) {
				VPrimeiro = primeiroValor;
				VSegundo = segundoValor;
			} else {
				VPrimeiro = segundoValor;
				VSegundo = primeiroValor;
			}

			int resultadoFinal = VPrimeiro - VSegundo;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + VPrimeiro;
				resultada = VPrimeiro;
			}
			else {
				equation.Add(string.Empty + VPrimeiro);
			}

			equation.Add("-");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + VSegundo;
				resultada = VSegundo;
			}
			else {
				equation.Add(string.Empty + VSegundo);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSubtraction puzzle = new PuzzleContainer.PuzzleKidsSubtraction(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Values 1..500 and 10..200. If the first draw is smaller, the second becomes the minuend,
		/// so the result is 0..490.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSubtraction GenerateRandomHardLevel3Subtraction() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;


			/**
				Nao ira dar numeros maiores que 600 (ate por que e mt foda)
				nem menores que dez (por que tbm e mt foda)
				tambem nao ira dar maior que 500 na primeira casa e 200 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e dez na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 500;
			int maxSegundoResultado = 200;
			int minPrimeiroResultado = 1;
			int minSegundoResultado = 10;

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minSegundoResultado, maxSegundoResultado + 1);
			int VPrimeiro, VSegundo;

			if (primeiroValor > segundoValor) {
				VPrimeiro = primeiroValor;
				VSegundo = segundoValor;
			} else {
				VPrimeiro = segundoValor;
				VSegundo = primeiroValor;
			}

			int resultadoFinal = VPrimeiro - VSegundo;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + VPrimeiro;
				resultada = VPrimeiro;
			}
			else {
				equation.Add(string.Empty + VPrimeiro);
			}

			equation.Add("-");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + VSegundo;
				resultada = VSegundo;
			}
			else {
				equation.Add(string.Empty + VSegundo);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSubtraction puzzle = new PuzzleContainer.PuzzleKidsSubtraction(equation, possibilities, correctValue);

			return puzzle;
		}

		/// <summary>
		/// Values 1..1000 and 1..500, so the result is 0..999. It hides a random term.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSubtraction GenerateRandomEasyLevel4Subtraction() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 1500 (ate por que e mt foda)
				nem menores que um (por que tbm e mt foda)
				tambem nao ira dar maior que 1000 na primeira casa e 500 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e um na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 1000;
			int maxSegundoResultado = 500;
			int minResultado = 1;

			int primeiroValor = Random.Range(minResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minResultado, maxSegundoResultado + 1);
			int VPrimeiro, VSegundo;

			if (primeiroValor > segundoValor) {
				VPrimeiro = primeiroValor;
				VSegundo = segundoValor;
			} else {
				VPrimeiro = segundoValor;
				VSegundo = primeiroValor;
			}

			int resultadoFinal = VPrimeiro - VSegundo;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + VPrimeiro;
				resultada = VPrimeiro;
			}
			else {
				equation.Add(string.Empty + VPrimeiro);
			}

			equation.Add("-");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + VSegundo;
				resultada = VSegundo;
			}
			else {
				equation.Add(string.Empty + VSegundo);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSubtraction puzzle = new PuzzleContainer.PuzzleKidsSubtraction(equation, possibilities, correctValue);

			return puzzle;
		}

		/// <summary>
		/// Values 1..2000 and 100..1000, so the result is 0..1900.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsSubtraction GenerateRandomHardLevel4Subtraction() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 3000 (ate por que e mt foda)
				nem menores que dez (por que tbm e mt foda)
				tambem nao ira dar maior que 2000 na primeira casa e 1000 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e cem na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 2000;
			int maxSegundoResultado = 1000;
			int minPrimeiroResultado = 1;
			int minSegundoResultado = 100;

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minSegundoResultado, maxSegundoResultado + 1);
			int VPrimeiro, VSegundo;

			if (primeiroValor > segundoValor) {
				VPrimeiro = primeiroValor;
				VSegundo = segundoValor;
			} else {
				VPrimeiro = segundoValor;
				VSegundo = primeiroValor;
			}

			int resultadoFinal = VPrimeiro - VSegundo;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + VPrimeiro;
				resultada = VPrimeiro;
			}
			else {
				equation.Add(string.Empty + VPrimeiro);
			}

			equation.Add("-");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + VSegundo;
				resultada = VSegundo;
			}
			else {
				equation.Add(string.Empty + VSegundo);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsSubtraction puzzle = new PuzzleContainer.PuzzleKidsSubtraction(equation, possibilities, correctValue);

			return puzzle;
		}


	}

	/// <summary>
	/// Product question. Every generator draws its second factor from 2 upward.
	/// </summary>
	public class PuzzleKidsMultiplication : Puzzle {

		ArrayList equation;
		ArrayList possibilities;

		string correctValue;


		public PuzzleKidsMultiplication(ArrayList equation, ArrayList possibilities, string correctValue) {
			this.equation = equation;
			this.possibilities = possibilities;
			this.correctValue = correctValue;
		}

		public override ArrayList GetEquation() {
			return equation;
		}

		public override ArrayList GetPossibilities() {
			return possibilities;
		}

		public override string GetAnswer() {
			return correctValue;
		}

		/// <summary>
		/// 1..10 times 2..10, so the product is 2..100. The second factor is never 1. Example: 7
		/// and 8 give "7 * 8 = ?" with answer 56.
		/// </summary>
		public static PuzzleKidsMultiplication GenerateRandomEasyLevel1Multiplication() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 100 (ate por que e mt foda)
				nem menores que zero (por que tbm e mt foda)
				tambem nao ira dar maior que 10 na primeira casa e 10 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e dois na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 10;
			int maxSegundoResultado = 10;
			int minPrimeiroResultado = 1;
			int minSegundoResultado = 2;

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minSegundoResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor * segundoValor;

			equation.Add(string.Empty + primeiroValor);
			// The operator is shown as "*".
			equation.Add("*");
			equation.Add(string.Empty + segundoValor);
			equation.Add("=");
			equation.Add("?");

			correctValue = string.Empty + resultadoFinal;

			resultada = resultadoFinal;

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsMultiplication puzzle = new PuzzleContainer.PuzzleKidsMultiplication(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Same ranges as easy level 1, with any term hidden. A hidden product of 56 draws its
		/// choices from 46..66.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsMultiplication GenerateRandomHardLevel1Multiplication() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 100 (ate por que e mt foda)
				nem menores que zero (por que tbm e mt foda)
				tambem nao ira dar maior que 10 na primeira casa e 10 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e dois na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 10;
			int maxSegundoResultado = 10;
			int minPrimeiroResultado = 1;
			int minSegundoResultado = 2;

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minSegundoResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor * segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			equation.Add("*");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsMultiplication puzzle = new PuzzleContainer.PuzzleKidsMultiplication(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// 1..20 times 2..10, so the product is at most 200.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsMultiplication GenerateRandomEasyLevel2Multiplication() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 200 (ate por que e mt foda)
				nem menores que dois (por que tbm e mt foda)
				tambem nao ira dar maior que 20 na primeira casa e 10 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e dois na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 20;
			int maxSegundoResultado = 10;
			int minPrimeiroResultado = 1;
			int minSegundoResultado = 2;

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minSegundoResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor * segundoValor;

			equation.Add(string.Empty + primeiroValor);
			equation.Add("*");
			equation.Add(string.Empty + segundoValor);
			equation.Add("=");
			equation.Add("?");

			correctValue = string.Empty + resultadoFinal;

			resultada = resultadoFinal;

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsMultiplication puzzle = new PuzzleContainer.PuzzleKidsMultiplication(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Same ranges as easy level 2, with any of the three terms hidden.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsMultiplication GenerateRandomHardLevel2Multiplication() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;


			/**
				Nao ira dar numeros maiores que 200 (ate por que e mt foda)
				nem menores que dois (por que tbm e mt foda)
				tambem nao ira dar maior que 20 na primeira casa e 10 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e dois na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 20;
			int maxSegundoResultado = 10;
			int minPrimeiroResultado = 1;
			int minSegundoResultado = 2;

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minSegundoResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor * segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			equation.Add("*");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsMultiplication puzzle = new PuzzleContainer.PuzzleKidsMultiplication(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// 1..50 times 2..10, so the product is at most 500. It hides a random term.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsMultiplication GenerateRandomEasyLevel3Multiplication() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 500 (ate por que e mt foda)
				nem menores que um (por que tbm e mt foda)
				tambem nao ira dar maior que 50 na primeira casa e 10 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e dois na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 50;
			int maxSegundoResultado = 10;
			int minPrimeiroResultado = 1;
			int minSegundoResultado = 2;

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minSegundoResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor * segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			equation.Add("*");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsMultiplication puzzle = new PuzzleContainer.PuzzleKidsMultiplication(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// 1..50 times 2..20, so the product is at most 1000.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsMultiplication GenerateRandomHardLevel3Multiplication() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;


			/**
				Nao ira dar numeros maiores que 1000 (ate por que e mt foda)
				nem menores que um (por que tbm e mt foda)
				tambem nao ira dar maior que 50 na primeira casa e 20 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e dois na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 50;
			int maxSegundoResultado = 20;
			int minPrimeiroResultado = 1;
			int minSegundoResultado = 2;

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minSegundoResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor * segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			equation.Add("*");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsMultiplication puzzle = new PuzzleContainer.PuzzleKidsMultiplication(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// 1..100 times 2..30, so the product is at most 3000. It hides a random term.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsMultiplication GenerateRandomEasyLevel4Multiplication() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 3000 (ate por que e mt foda)
				nem menores que dois (por que tbm e mt foda)
				tambem nao ira dar maior que 100 na primeira casa e 30 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e dois na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 100;
			int maxSegundoResultado = 30;
			int minPrimeiroResultado = 1;
			int minSegundoResultado = 2;

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minSegundoResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor * segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			equation.Add("*");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsMultiplication puzzle = new PuzzleContainer.PuzzleKidsMultiplication(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// 1..200 times 2..40, so the product is at most 8000, far below int overflow.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsMultiplication GenerateRandomHardLevel4Multiplication() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 8000 (ate por que e mt foda)
				nem menores que dois (por que tbm e mt foda)
				tambem nao ira dar maior que 200 na primeira casa e 40 na segunda (pq facil)
				tbm não sera inferior a um na primeira casa e dois na segunda (pq facil tbm)
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 200;
			int maxSegundoResultado = 40;
			int minPrimeiroResultado = 1;
			int minSegundoResultado = 2;

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = Random.Range(minSegundoResultado, maxSegundoResultado + 1);
			int resultadoFinal = primeiroValor * segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			equation.Add("*");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsMultiplication puzzle = new PuzzleContainer.PuzzleKidsMultiplication(equation, possibilities, correctValue);

			return puzzle;

		}

	}

	/// <summary>
	/// Division question, built from a product so it always divides exactly with no remainder.
	/// </summary>
	public class PuzzleKidsDivision : Puzzle {

		ArrayList equation;
		ArrayList possibilities;

		string correctValue;


		public PuzzleKidsDivision(ArrayList equation, ArrayList possibilities, string correctValue) {
			this.equation = equation;
			this.possibilities = possibilities;
			this.correctValue = correctValue;
		}

		public override ArrayList GetEquation() {
			return equation;
		}

		public override ArrayList GetPossibilities() {
			return possibilities;
		}

		public override string GetAnswer() {
			return correctValue;
		}

		/// <summary>
		/// The question is built backwards from a product, so the division always comes out exact.
		/// Quotient primeiroValor times divisor segundoValor gives the dividend resultadoFinal.
		/// Example: 7 and 4 give "28 / 4 = ?" with answer 7. The quotient is 1..10, the divisor is
		/// one of 2, 3, 4, 5, and the dividend is at most 50.
		/// </summary>
		public static PuzzleKidsDivision GenerateRandomEasyLevel1Division() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 50 (ate por que e mt foda)
				nem menores que zero (por que tbm e mt foda)
				tambem nao ira dar maior que 10 no resultado e vai dar na segunda o 2, 3, 4 ou 5
				tbm não sera inferior a um no resultado e na segunda sera 2, 3, 4 0u 5
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 10;
			int minPrimeiroResultado = 1;
			int[] possiveis = { 2, 3, 4, 5 };

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			// Picks each listed divisor with equal chance. None of them is 0 or 1, so the quotient
			// never equals the dividend.
			int segundoValor = possiveis[Random.Range(0, possiveis.Length)];
			int resultadoFinal = primeiroValor * segundoValor;

			// The dividend shown first is the product, not the first number drawn.
			equation.Add(string.Empty + resultadoFinal);
			equation.Add("/");
			equation.Add(string.Empty + segundoValor);
			equation.Add("=");
			equation.Add("?");

			// The answer is the quotient, the first value drawn.
			correctValue = string.Empty + primeiroValor;

			resultada = primeiroValor;

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsDivision puzzle = new PuzzleContainer.PuzzleKidsDivision(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Same ranges as easy level 1, but any of the three terms may be hidden. When the divisor
		/// is hidden, the choices come from 0..20, because a divisor of at most 5 shifts the window
		/// to start at 0.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsDivision GenerateRandomHardLevel1Division() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 50 (ate por que e mt foda)
				nem menores que zero (por que tbm e mt foda)
				tambem nao ira dar maior que 10 no resultado e vai dar na segunda o 2, 3, 4 ou 5
				tbm não sera inferior a um no resultado e na segunda sera 2, 3, 4 0u 5
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 10;
			int minPrimeiroResultado = 1;
			int[] possiveis = { 2, 3, 4, 5 };

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = possiveis[Random.Range(0, possiveis.Length)];
			int resultadoFinal = primeiroValor * segundoValor;

			// Positions follow the displayed equation. 1 hides the dividend resultadoFinal, 2 the
			// divisor, and 3 the quotient primeiroValor.
			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			equation.Add("/");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsDivision puzzle = new PuzzleContainer.PuzzleKidsDivision(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Quotient 1..20 and divisor 2..5, so the dividend is at most 100. Example: 13 and 5 give
		/// "65 / 5 = ?" with answer 13.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsDivision GenerateRandomEasyLevel2Division() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 100 (ate por que e mt foda)
				nem menores que zero (por que tbm e mt foda)
				tambem nao ira dar maior que 20 no resultado e vai dar na segunda o 2, 3, 4 ou 5
				tbm não sera inferior a um no resultado e na segunda sera 2, 3, 4 0u 5
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 20;
			int minPrimeiroResultado = 1;
			int[] possiveis = { 2, 3, 4, 5 };

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = possiveis[Random.Range(0, possiveis.Length)];
			int resultadoFinal = primeiroValor * segundoValor;

			equation.Add(string.Empty + resultadoFinal);
			equation.Add("/");
			equation.Add(string.Empty + segundoValor);
			equation.Add("=");
			equation.Add("?");

			correctValue = string.Empty + primeiroValor;

			resultada = primeiroValor;

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsDivision puzzle = new PuzzleContainer.PuzzleKidsDivision(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Same ranges as easy level 2, with any of the three terms hidden.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsDivision GenerateRandomHardLevel2Division() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;


			/**
				Nao ira dar numeros maiores que 100 (ate por que e mt foda)
				nem menores que zero (por que tbm e mt foda)
				tambem nao ira dar maior que 20 no resultado e vai dar na segunda o 2, 3, 4 ou 5
				tbm não sera inferior a um no resultado e na segunda sera 2, 3, 4 0u 5
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 20;
			int minPrimeiroResultado = 1;
			int[] possiveis = { 2, 3, 4, 5 };

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = possiveis[Random.Range(0, possiveis.Length)];
			int resultadoFinal = primeiroValor * segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			equation.Add("/");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsDivision puzzle = new PuzzleContainer.PuzzleKidsDivision(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Quotient 1..20, divisor from 2, 4, 5, 6, 8, dividend at most 160. Like the hard
		/// generators, this one hides a random term.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsDivision GenerateRandomEasyLevel3Division() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 160 (ate por que e mt foda)
				nem menores que zero (por que tbm e mt foda)
				tambem nao ira dar maior que 20 no resultado e vai dar na segunda o 2, 4, 5, 6 ou 8
				tbm não sera inferior a um no resultado e na segunda sera 2, 4, 5, 6 ou 8
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 20;
			int minPrimeiroResultado = 1;
			int[] possiveis = { 2, 4, 5, 6, 8 };

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = possiveis[Random.Range(0, possiveis.Length)];
			int resultadoFinal = primeiroValor * segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			equation.Add("/");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsDivision puzzle = new PuzzleContainer.PuzzleKidsDivision(equation, possibilities, correctValue);

			return puzzle;
		}

		/// <summary>
		/// Quotient 1..50 with the same divisors as level 3, so the dividend is at most 50 * 8 =
		/// 400.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsDivision GenerateRandomHardLevel3Division() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;


			/**
				Nao ira dar numeros maiores que 400 (ate por que e mt foda)
				nem menores que um (por que tbm e mt foda)
				tambem nao ira dar maior que 50 no resultado e vai dar na segunda o 2, 4, 5, 6 ou 8
				tbm não sera inferior a um no resultado e na segunda sera 2, 4, 5, 6 ou 8
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 50;
			int minPrimeiroResultado = 1;
			int[] possiveis = { 2, 4, 5, 6, 8 };

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = possiveis[Random.Range(0, possiveis.Length)];
			int resultadoFinal = primeiroValor * segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			equation.Add("/");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsDivision puzzle = new PuzzleContainer.PuzzleKidsDivision(equation, possibilities, correctValue);

			return puzzle;
		}

		/// <summary>
		/// Quotient 1..40 and divisor from 2, 3, 4, 5, 6, 8, so the dividend is at most 320. It
		/// hides a random term.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsDivision GenerateRandomEasyLevel4Division() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 320 (ate por que e mt foda)
				nem menores que zero (por que tbm e mt foda)
				tambem nao ira dar maior que 40 no resultado e vai dar na segunda o 2, 3, 4, 5, 6 ou 8
				tbm não sera inferior a um no resultado e na segunda sera 2, 3, 4 0u 5, 6 ou 8
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 40;
			int minPrimeiroResultado = 1;
			int[] possiveis = { 2, 3, 4, 5, 6, 8 };

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = possiveis[Random.Range(0, possiveis.Length)];
			int resultadoFinal = primeiroValor * segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			equation.Add("/");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsDivision puzzle = new PuzzleContainer.PuzzleKidsDivision(equation, possibilities, correctValue);

			return puzzle;

		}

		/// <summary>
		/// Quotient 1..100 with the level 4 divisors, so the dividend is at most 100 * 8 = 800.
		/// </summary>
		public static PuzzleContainer.PuzzleKidsDivision GenerateRandomHardLevel4Division() {

			//Gerando equacao
			ArrayList equation = new ArrayList();
			ArrayList possibilities = new ArrayList();
			string correctValue = string.Empty;

			/**
				Nao ira dar numeros maiores que 800 (ate por que e mt foda)
				nem menores que zero (por que tbm e mt foda)
				tambem nao ira dar maior que 100 no resultado e vai dar na segunda o 2, 3, 4, 5, 6 ou 8
				tbm não sera inferior a um no resultado e na segunda sera 2, 3, 4 0u 5, 6 ou 8
			**/
			int resultada = 0;
			int maxPrimeiroResultado = 100;
			int minPrimeiroResultado = 1;
			int[] possiveis = { 2, 3, 4, 5, 6, 8 };

			int primeiroValor = Random.Range(minPrimeiroResultado, maxPrimeiroResultado + 1);
			int segundoValor = possiveis[Random.Range(0, possiveis.Length)];
			int resultadoFinal = primeiroValor * segundoValor;

			int aEsconder = Random.Range(1, 4); //1 = primeiro, 2 = segundo, 3 = resultado
			if (aEsconder == 1) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + resultadoFinal;
				resultada = resultadoFinal;
			}
			else {
				equation.Add(string.Empty + resultadoFinal);
			}

			equation.Add("/");

			if (aEsconder == 2) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + segundoValor;
				resultada = segundoValor;
			}
			else {
				equation.Add(string.Empty + segundoValor);
			}

			equation.Add("=");

			if (aEsconder == 3) {
				equation.Add(PuzzleContainer.Puzzle.GUESS_POS);
				correctValue = string.Empty + primeiroValor;
				resultada = primeiroValor;
			}
			else {
				equation.Add(string.Empty + primeiroValor);
			}

			possibilities = GenerateRandomPossibilities(resultada);

			PuzzleContainer.PuzzleKidsDivision puzzle = new PuzzleContainer.PuzzleKidsDivision(equation, possibilities, correctValue);

			return puzzle;

		}

	}

}
