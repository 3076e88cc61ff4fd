/*
 * Calls DataBaseDao in-process, in each test's fresh folder, without starting the program.
 */
using Xunit;

namespace VeldaNia.Tests
{
	public class DataBaseDaoTests : AppTest
	{
		private readonly DataBaseDao dao = DataBaseDao.GetInstance();

		[Fact]
		public void GetEventByIdFindsAStoredEventOnly()
		{
			long id = Store(DateTime.Today, "Visit Lily");

			Assert.Equal("Visit Lily", dao.GetEventById(id).Content);
			Assert.Null(dao.GetEventById(id + 1));
		}

		[Fact]
		public void GetEventListPagesOverTheEventsThatAreNotDeleted()
		{
			foreach (string content in new[] { "a", "b", "c", "d" })
			{
				Store(DateTime.Today, content);
			}
			// The test takes Id 2 to be "b", the second event stored; a, c and d remain, the first
			// argument of GetEventList skips that many of them, and the second caps how many come
			// back.
			dao.RemoveEventById(dao.GetEventById(2));

			Assert.Equal(new[] { "a", "c" }, dao.GetEventList(0, 2).Select(model => model.Content));
			Assert.Equal(new[] { "d" }, dao.GetEventList(2, 10).Select(model => model.Content));
			Assert.Empty(dao.GetEventList(3, 10));
		}

		[Fact]
		public void UpdatingAnEventNeverStoredFails()
		{
			Assert.False(dao.UpdateEvent(new EventModel { Id = 7, Content = "Visit Lily" }));
			Assert.Null(dao.GetEventById(7));
		}
	}
}
