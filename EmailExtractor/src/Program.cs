/*
 * Start of the contact list: loads FILE, adds one row from the fields that follow it and saves,
 * then prints every row with its fields separated by tabs.
 */
using System;

namespace EmailExtractor
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("EmailExtractor FILE [ITEM URL TITLE TYPE COUNTRY KEYWORD SEARCHENGINE]");
                return;
            }

            Data d = Data.Load(args[0]);
            if (args.Length > 1)
            {
                // Fields not given stay empty
                string Field(int i) => i < args.Length ? args[i] : "";
                d.Items.Add(new Data.DataRow { Item = Field(1), Url = Field(2), Title = Field(3), Type = Field(4), Country = Field(5), Keyword = Field(6), SearchEngine = Field(7) });
                Console.WriteLine(d.Save(args[0]) ? "Saved." : "Not saved.");
            }

            foreach (Data.DataRow row in d.Items)
            {
                Console.WriteLine(string.Join("\t", row.Item, row.Url, row.Title, row.Type, row.Country, row.Keyword, row.SearchEngine));
            }
        }
    }
}
