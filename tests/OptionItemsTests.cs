/*
 * Checks RetrieveItemCode: URL and TargetIndex joined by ';' in the value, an empty value written
 * as an empty attribute, and null text giving null.
 */
using DDMenu.Classes;
using Xunit;

namespace DDMenu.Tests
{
	public class OptionItemsTests
	{
		[Fact]
		public void ItemCodeWritesUrlAndTargetEmptyValueOrNothing()
		{
			OptionItems item = new OptionItems();
			item.ItemText = "Home";
			item.ItemValue = "a.htm";
			item.TargetIndex = 2;
			Assert.Equal("<option value=\"a.htm;2\">Home</option>", item.RetrieveItemCode());
			item.ItemValue = "";
			Assert.Equal("<option value=\"\">Home</option>", item.RetrieveItemCode());
			item.ItemText = null;
			Assert.Null(item.RetrieveItemCode());
		}
	}
}
