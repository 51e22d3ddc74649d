/*
 * Spells a non-negative whole number in words with the Indian place names Crore, Lakh, Thousand
 * and Hundred. It takes the largest place that fits, spells the quotient and the remainder by
 * recursion, and joins them around that place name.
 */
namespace Appdata
{
    /// <summary>
    /// Helpers for printing receipts.
    /// </summary>
    public class Util
    {
        static readonly string[] Units = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight",
            "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen",
            "Nineteen" };
        static readonly string[] Tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty",
            "Ninety" };

        /// <summary>
        /// The amount in words in the Indian numbering system, e.g. 1250000 is
        /// "Twelve Lakh Fifty Thousand".
        /// </summary>
        public string GetInrWords(int number)
        {
            if (number < 20)
                return Units[number];
            // Tens leaves its entries 0 and 1 empty because numbers below 20 are already answered
            // from Units. For example, 47 gives Tens[4] and Units[7], which is Forty Seven.
            if (number < 100)
                return Tens[number / 10] + (number % 10 > 0 ? " " + Units[number % 10] : "");
            // Places are tried largest first. For 1250000 the Lakh place fits, which splits it
            // into 12 and 50000 and gives Twelve Lakh Fifty Thousand.
            foreach (var (size, name) in new[] { (10000000, "Crore"), (100000, "Lakh"), (1000, "Thousand"), (100, "Hundred") })
            {
                if (number >= size)
                    return GetInrWords(number / size) + " " + name + (number % size > 0 ? " " + GetInrWords(number % size) : "");
            }
            return string.Empty;
        }
    }
}
