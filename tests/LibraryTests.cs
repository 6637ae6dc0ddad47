/*
 * Calls the library's helpers directly, with no page or host. It covers property accessors built
 * from a PropertyInfo, reflection reads, the iteration extensions, Ext-style casing and JSON
 * serialization, using ConfigItem as the sample type.
 */
using System;
using System.Collections.Generic;
using JavaScriptSerializerTest;
using Xunit;

namespace MVCnExt.Web.UI.Ext.Tests
{
    /// <summary>
    /// The library's plain public calls, outside a page.
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void FastPropertyDelegatesGetAndSet()
        {
            var property = typeof(ConfigItem).GetProperty("value");
            var item = new ConfigItem { value = "fit" };

            // The three FastProperty forms act on the same item in turn, so each value written is
            // the one the next form reads: fit, then border, then card.
            var typed = new FastProperty<ConfigItem, string>(property);
            Assert.Equal("fit", typed.Get(item));
            typed.Set(item, "border");

            var half = new FastProperty<ConfigItem>(property);
            Assert.Equal("border", half.Get(item));
            half.Set(item, "card");

            // The untyped form takes and returns object, so the bool true goes in boxed.
            var untyped = new FastProperty(typeof(ConfigItem).GetProperty("script"));
            untyped.Set(item, true);
            Assert.Equal(true, untyped.Get(item));
            Assert.Equal("card", item.value);
        }

        [Fact]
        public void GetRedValueReadsTheProperty()
        {
            var item = new ConfigItem { name = "layout" };
            var property = typeof(ConfigItem).GetProperty("name");
            // The object overload and the generic overload read the same property value.
            Assert.Equal("layout", property.GetRedValue((object)item));
            Assert.Equal("layout", property.GetRedValue<ConfigItem, string>(item));
        }

        [Fact]
        public void EachAndEachIndexVisitEveryElementAndRejectANullSource()
        {
            var seen = new List<string>();
            var indexes = new List<int>();
            new[] { "a", "b", "c" }.Each(seen.Add);
            // EachIndex hands the callback each position, 0 to 2 for three elements, not the
            // element itself.
            new[] { "a", "b", "c" }.EachIndex(indexes.Add);
            Assert.Equal(new[] { "a", "b", "c" }, seen);
            Assert.Equal(new[] { 0, 1, 2 }, indexes);

            // A null source throws ArgumentNullException for both extensions.
            Assert.Throws<ArgumentNullException>(() => ((string[])null).Each(seen.Add));
            Assert.Throws<ArgumentNullException>(() => ((string[])null).EachIndex(indexes.Add));
        }

        [Fact]
        public void ToExtStringLowersTheFirstLetterOfEachWord()
        {
            // Each word's first letter is lowered and the rest is kept, so SortDirection Asc
            // becomes sortDirection asc.
            Assert.Equal("sortDirection asc", "SortDirection Asc".ToExtString());
            Assert.Equal("asFloat", sortType.AsFloat.ToExtString());
        }

        [Fact]
        public void ToJsonSerializesByTheStaticType()
        {
            // The expected JSON lists name, script and value in that order, with the bool
            // unquoted.
            Assert.Equal("{\"name\":\"layout\",\"script\":true,\"value\":\"fit\"}", new ConfigItem { name = "layout", value = "fit", script = true }.ToJSON());
        }
    }
}
