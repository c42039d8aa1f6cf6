/*
 * Runs epidemicDataContext against a temporary SQLite file through SqlServerStandIn. The tests
 * cover inserting, querying, updating and deleting victims, property-change notifications,
 * rejection of a victim lacking a required value, and conflicting edits from two contexts. xUnit
 * makes a new instance per test, so each test gets its own temp file with the schema loaded by the
 * constructor. Open hands out a fresh context each time, so reads through it see only what was
 * submitted, not cached objects.
 */
namespace WebApplication1.Tests
{
	using System.Data.Common;
	using System.Data.Linq;
	using System.IO;
	using System.Linq;
	using Stubs;
	using Xunit;

	public class EpidemicDataContextTests
	{

		private string file = Path.GetTempFileName();

		public EpidemicDataContextTests()
		{
			this.Open().ExecuteCommand(File.ReadAllText("epidemic.sql"));
		}

		private epidemicDataContext Open()
		{
			return new epidemicDataContext(new SqlServerStandIn("Data Source=" + this.file));
		}

		private static Victim NewVictim(string firstname)
		{
			return new Victim { Firstname = firstname, Lastname = "Doe", Location = "Leeds", Sex = "F", DateOfBirth = "1990-01-01", Age = "36", Symptom1 = "fever", Symptom2 = "", Symptom3 = "", Symptom4 = "" };
		}

		private int Record(string firstname)
		{
			epidemicDataContext context = this.Open();
			Victim victim = NewVictim(firstname);
			context.Victims.InsertOnSubmit(victim);
			context.SubmitChanges();
			// VictimId is read after SubmitChanges, so it holds the id the database assigned.
			return victim.VictimId;
		}

		[Fact]
		public void RecordsAndQueriesVictims()
		{
			int[] ids = { this.Record("Bob"), this.Record("Ann") };
			epidemicDataContext context = this.Open();
			Assert.Equal(2, context.Victims.Count());
			// Ordering by first name puts Ann, recorded second, before Bob, so the expected ids
			// are the recorded ones reversed.
			Assert.Equal(ids.Reverse(), context.Victims.OrderBy(v => v.Firstname).Select(v => v.VictimId));
			Assert.Equal(ids[1], context.Victims.Where(v => v.Firstname == "Ann").First().VictimId);
		}

		[Fact]
		public void SavesAChangedVictim()
		{
			int id = this.Record("Ann");
			epidemicDataContext context = this.Open();
			context.Victims.First(v => v.VictimId == id).Location = "York";
			context.SubmitChanges();
			Assert.Equal("York", this.Open().Victims.First(v => v.VictimId == id).Location);
		}

		[Fact]
		public void RemovesAVictim()
		{
			int id = this.Record("Ann");
			this.Record("Bob");
			epidemicDataContext context = this.Open();
			context.Victims.DeleteOnSubmit(context.Victims.First(v => v.VictimId == id));
			context.SubmitChanges();
			Assert.Equal(new[] { "Bob" }, this.Open().Victims.Select(v => v.Firstname));
		}

		[Fact]
		public void RaisesChangeEventsOnlyForRealChanges()
		{
			Victim victim = NewVictim("Ann");
			string events = "";
			victim.PropertyChanging += (sender, e) => events += "-";
			victim.PropertyChanged += (sender, e) => events += e.PropertyName;
			victim.Firstname = "Ann";
			victim.Age = "37";
			// Assigning Firstname its current value raises nothing. Changing Age raises
			// PropertyChanging ("-") and then PropertyChanged ("Age"), giving "-Age".
			Assert.Equal("-Age", events);
		}

		[Fact]
		public void RefusesAVictimWithoutARequiredFieldAndStoresNothing()
		{
			epidemicDataContext context = this.Open();
			Victim victim = NewVictim("Ann");
			victim.Sex = null;
			context.Victims.InsertOnSubmit(NewVictim("Bob"));
			context.Victims.InsertOnSubmit(victim);
			// Both inserts go in one SubmitChanges, which runs as a single transaction. When the
			// null Sex fails, Bob's insert is rolled back too, as the empty table below shows.
			Assert.ThrowsAny<DbException>(() => context.SubmitChanges());
			Assert.Empty(this.Open().Victims);
		}

		[Fact]
		public void RefusesAChangeToAVictimChangedMeanwhile()
		{
			int id = this.Record("Ann");
			epidemicDataContext first = this.Open();
			epidemicDataContext second = this.Open();
			first.Victims.First(v => v.VictimId == id).Location = "York";
			second.Victims.First(v => v.VictimId == id).Location = "Hull";
			first.SubmitChanges();
			// Second loaded the row before first saved, so its update finds the row already
			// changed and SubmitChanges throws instead of overwriting York.
			Assert.Throws<ChangeConflictException>(() => second.SubmitChanges());
		}
	}
}
