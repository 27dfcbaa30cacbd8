/*
 * Runs the built console program as a child process and checks what it prints for given file
 * contents and typed answers. Run writes the numbers to a temporary file, sends the file's path
 * and then each typed line to standard input, closes input and returns all standard output. The
 * tests check the printed results by substring.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace ConsoleApplication1.Tests
{
    // Each test runs the built ConsoleApplication1.exe under mono, as a user would:
    // the file path and the typed numbers go to its standard input.
    public class ProgramTests
    {
        static string Run(string fileText, params string[] typed)
        {
            string path = Path.GetTempFileName();
            // A null fileText deletes the new temp file, so the program is given a path that does
            // not exist.
            if (fileText == null) File.Delete(path);
            else File.WriteAllText(path, fileText);

            // The quotes keep the path one argument even if the base directory contains spaces.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConsoleApplication1.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            // Together with the UTF-8 output encoding, this lets the Cyrillic output be compared
            // exactly.
            start.EnvironmentVariables["LANG"] = "C.UTF-8";
            using (var process = Process.Start(start))
            {
                process.StandardInput.WriteLine(path);
                foreach (string line in typed) process.StandardInput.WriteLine(line);
                // Closing input signals end of input, so any further read by the program does not
                // wait forever.
                process.StandardInput.Close();
                // Reading everything before WaitForExit keeps a full output pipe from blocking the
                // child and hanging the test.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                File.Delete(path);
                return output;
            }
        }

        [Fact]
        public void SmallestByModulusAndItsPosition()
        {
            // Moduli 3 5 1 7 2 4 give minimum 1 at zero-based position 2, and the array is echoed
            // with trailing spaces.
            string output = Run("3 -5 1 7 -2 4", "0", "0");
            Assert.Contains("Минимальный по модулю элемент равен 1\n", output);
            Assert.Contains("Номер элемента 2\n", output);
            Assert.Contains("3 -5 1 7 -2 4 ", output);
        }

        [Fact]
        public void TieOnSmallestModulusListsEveryPosition()
        {
            // Both -1 and 1 have modulus 1; the first, -1, is reported and both positions are
            // listed.
            string output = Run("3 -1 1 7", "0", "0");
            Assert.Contains("Минимальный по модулю элемент равен -1\n", output);
            Assert.Contains("Номера элементов равных минимальному по модулю \n1 2 \n", output);
            Assert.DoesNotContain("Номер элемента ", output);
        }

        [Fact]
        public void FirstNegativeAndSumOfModuliAfterIt()
        {
            // The first negative -5 is at position 1; the moduli after it are 1+7+2+4=14.
            string output = Run("3 -5 1 7 -2 4", "0", "0");
            Assert.Contains("Первый отрицательный элемент равен -5\nЕго номер 1\nСумма модулей элементов после него равна 14\n", output);

            output = Run("3 5 1", "0", "0");
            Assert.Contains("Отрицательных элементов нет", output);
            Assert.DoesNotContain("Первый отрицательный", output);
        }

        [Fact]
        public void RemovesIntervalOfPositionsAndPadsWithZeros()
        {
            // Positions 2 to 4 remove 1 7 -2, and three zeros refill the length of six.
            string output = Run("3 -5 1 7 -2 4", "2", "4");
            Assert.Contains("Удалено элементов 3\n3 -5 4 0 0 0 \n", output);

            // Six elements cannot supply two from position 5, so the removal fails.
            output = Run("3 -5 1 7 -2 4", "5", "6");
            Assert.Contains("Offset and length were out of bounds", output);
            Assert.DoesNotContain("Удалено", output);
        }

        [Fact]
        public void MistypedNumberAsksAgainAndFiveEndTheProgram()
        {
            string output = Run("3 -5 1 7 -2 4", "abc", "1", "2");
            Assert.Contains("Введённые данные неверны, повторите попытку", output);
            Assert.Contains("Удалено элементов 2", output);

            // Five bad entries start the countdown before 1 and 2 are read.
            output = Run("3 -5 1 7 -2 4", "a", "b", "c", "d", "e", "1", "2");
            Assert.Contains("Программа закроется через 3 с.", output);
            Assert.Contains("Программа закроется через 1 с.", output);
            Assert.DoesNotContain("Удалено", output);
        }

        [Fact]
        public void UnreadablePathOrWordEndsWithTheErrorMessage()
        {
            string output = Run(null, "0", "0");
            Assert.Contains("Could not find file", output);
            Assert.DoesNotContain("Минимальный", output);

            // The word x makes number parsing fail before any result is printed.
            output = Run("3 x 1", "0", "0");
            Assert.Contains("Input string was not in a correct format.", output);
            Assert.DoesNotContain("Минимальный", output);
        }
    }
}
