/*
 * Adds one victim built from the command-line arguments to a SQLite database file and then prints
 * each stored victim's id, name and location. When the file does not exist yet, its tables are
 * first created from epidemic.sql, found beside the program.
 */
namespace WebApplication1.Example
{
	using System;
	using System.IO;
	using Stubs;

	public class Program
	{

		public static int Main(string[] args)
		{
			if ((args.Length < 7))
			{
				Console.Error.WriteLine("usage: Example.exe FILE FIRSTNAME LASTNAME LOCATION SEX DATEOFBIRTH AGE [SYMPTOM]... (up to 4)");
				return 1;
			}
			epidemicDataContext context = new epidemicDataContext(new SqlServerStandIn("Data Source=" + args[0]));
			// Constructing the context opens no connection, so this check still tells whether the
			// database file existed before this run.
			if (!File.Exists(args[0]))
			{
				context.ExecuteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "epidemic.sql")));
			}
			// Padding to 11 slots turns missing optional symptoms into nulls, which become empty
			// strings below. For example, 8 arguments leave Symptom2 to Symptom4 empty. Arguments
			// past the eleventh are dropped.
			Array.Resize(ref args, 11);
			context.Victims.InsertOnSubmit(new Victim { Firstname = args[1], Lastname = args[2], Location = args[3], Sex = args[4], DateOfBirth = args[5], Age = args[6], Symptom1 = args[7] ?? "", Symptom2 = args[8] ?? "", Symptom3 = args[9] ?? "", Symptom4 = args[10] ?? "" });
			context.SubmitChanges();
			foreach (Victim victim in context.Victims)
			{
				Console.WriteLine("{0}\t{1} {2}, {3}", victim.VictimId, victim.Firstname, victim.Lastname, victim.Location);
			}
			return 0;
		}
	}
}
