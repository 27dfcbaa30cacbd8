/*
 * Reads space-separated numbers from a file whose path is typed at a prompt. It prints the element
 * smallest in absolute value with its position or positions, then the first negative element with
 * the sum of absolute values after it. It then asks for two positions, removes the elements
 * between them inclusive, and pads the list back to its original length with zeros. read supplies
 * the text and parse supplies the two positions; both end the process rather than return on
 * failure. Main runs everything in one try block, so a bad number or index prints the exception
 * message and stops.
 */
using System;
using System.Collections.Generic;



namespace ConsoleApplication1
{
    class Program

    {
        /// <summary>
        /// Returns the whole file as one string. Any read error, such as a missing file or a bad
        /// path, prints the message and exits with code 0, so callers never get a failed read back.
        /// </summary>
        static string read()
        {
            string text = "";
           
                try
                {
                    Console.Write("Введите адрес файла ");
                    string path = Console.ReadLine();
                    text = System.IO.File.ReadAllText(path);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    Environment.Exit(0);
                }
            return text;
        }
        
        /// <summary>
        /// Keeps prompting until the input parses with double.Parse, which uses the current
        /// culture's number format. After each bad entry it beeps and re-prompts in red.
        /// </summary>
        static double parse(string message)
        {
            Console.Write(message);
            
            string data = "";
            // count starts at 1 and grows once per bad entry, so the fifth bad entry makes it 6
            // and triggers the countdown and exit.
            double count = 1;
            double value = 1;

            bool parsed;
            
            do
            {
                try
                {
                    parsed = true;
                    data = Console.ReadLine();
                    value = double.Parse(data);
                }
                catch
                {
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.Beep(300,600);
                    Console.WriteLine("Введённые данные неверны, повторите попытку");
                    Console.ForegroundColor = ConsoleColor.Gray;
                    Console.Write(message);
                    parsed = false;
                    count++;
                    if (count > 5)
                    {
                        for (int i = 3; i > 0; i--)
                        {
                            Console.Clear();
                            Console.ForegroundColor = ConsoleColor.Red;
                            Console.WriteLine("Программа закроется через {0} с.  ", i);
                            System.Threading.Thread.Sleep(1000);
                        }

                        Console.Clear();
                        Console.ForegroundColor = ConsoleColor.Gray;
                        Environment.Exit(0);
                    }
                }
                Console.ForegroundColor = ConsoleColor.Gray;
            }while (parsed == false && count <= 5);
            
            return value;
        }

        static void Main(string[] args)
        {

            try
            {
                string text = read();

                // Only the space character separates words. Line breaks or tabs stay inside a word
                // and make Double.Parse throw, which the outer catch reports.
                List<string> words = new List<string>(text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries)); 

                List<double> numbers = new List<double>(); 

                foreach (string word in words) 
                {
                    numbers.Add(Double.Parse(word));

                }

                // The first element seeds the minimum. An empty file leaves the list empty, so
                // numbers[0] throws here.
                double min_mod = Math.Abs(numbers[0]); 
                double min = numbers[0]; 
                double n_min = 0; 
                double index = 0; 

                foreach (double x in numbers) 
                {
                    // The strict comparison keeps the earliest element when several share the
                    // minimum absolute value. For 3 -1 2 1 it keeps -1 at position 1 and ignores 1
                    // at position 3.
                    if (Math.Abs(x) < min_mod)
                    {
                        n_min = index; 
                        min_mod = Math.Abs(x); 
                        min = x; 
                    }
                    index++; 
                }

                index = 0; 
                bool match = false; 

                List<double> list_match = new List<double>(); 
                // Sets match when another position has the same absolute value as the one found.
                // In that example position 3 sets it.
                foreach (double x in numbers)
                {
                    if (Math.Abs(x) == min_mod && n_min != index)
                    {
                        match = true; 
                    }
                    index++;
                }

                // The collected positions include n_min itself, so the example yields 1 3.
                if (match)
                {
                    index = 0;
                    foreach (double x in numbers)
                    {
                        if (Math.Abs(x) == min_mod)
                        {
                            // Positions are counted from zero, matching n_min and first_negative.
                            list_match.Add(index); 
                        }
                        index++;
                    }
                }

                Console.WriteLine("Минимальный по модулю элемент равен " + min);

                if (!match)
                {
                    Console.WriteLine("Номер элемента " + n_min);
                }
                else
                {
                    Console.WriteLine("Номера элементов равных минимальному по модулю ");
                    foreach (double x in list_match)
                    {
                        Console.Write(x + " ");

                    }
                    Console.WriteLine("\n"); 
                }

                foreach (double x in numbers) 
                {
                    Console.Write(x + " ");
                }

                // size ends up equal to numbers.Count and is kept as the original length for the
                // padding step further down.
                int size = 0; 
                int first_negative = 0;
                match = false; 

                foreach (double i in numbers)
                {
                    size++;
                }

                for (int i = 0; i < size; i++) 
                {

                    if (numbers[i] < 0)
                    {
                        match = true;
                        first_negative = i;
                        break;
                    }
                }


                double sum_after = 0; 

                if (!match)
                {
                    Console.WriteLine("Отрицательных элементов нет");
                }
                else //сложение
                {
                    // Adds the absolute values after the first negative element. For 3 -1 2 1 that
                    // is 2 + 1 = 3. A negative last element leaves the sum at 0.
                    for (int i = first_negative + 1; i < size; i++)
                    {
                        sum_after = sum_after + (Math.Abs(numbers[i]));
                    }
                    Console.WriteLine("\nПервый отрицательный элемент равен " + numbers[first_negative] + "\nЕго номер " + first_negative + "\nСумма модулей элементов после него равна " + sum_after);


                }
                

                // The cast to int drops any fractional part, so 2.7 becomes position 2.
                int first_bound = (int)parse("\nВведите первую границу интервала ");

                int second_bound = (int)parse("\nВведите вторую границу интервала "); 

                // The two entered values are the bounds of the interval of positions, both removed;
                // RemoveRange takes a start index and a count. A negative position or count, or a
                // range past the end, throws, which the outer catch reports.
                numbers.RemoveRange(first_bound, second_bound - first_bound + 1); 


                int newsize = 0; 

                foreach (double i in numbers)
                {
                    newsize++;
                }

                // diff is the number actually removed, for example 2 when bounds 1 and 2 are
                // applied to four elements.
                int diff = size - newsize; 

                // Appends zeros until the list regains its original length. The example 3 -1 2 1
                // with bounds 1 and 2 prints 3 1 0 0.
                for (; newsize < size; newsize++) 
                {
                    numbers.Add(0); 
                }

                Console.WriteLine("Удалено элементов " + diff);

                foreach (double x in numbers) 
                {
                    Console.Write(x + " ");
                }

                Console.WriteLine();
            }

            catch (Exception ex)
            {
                // Catches failures from parsing file words, an empty list and out-of-range bounds.
                // It prints only the message, and the program ends after that.
                Console.WriteLine(ex.Message);
                
            }

        }

    }
}
