/*
 * Covers the find view's row types: FindViewQueryStatement announces a property only when its
 * value really changes, FindViewSimpleListItem is equal by display text through == and !=,
 * FindViewAttribute is equal by id alone, and FindViewTableColumn is equal by id and column name
 * and shows as table.column.
 */
using System;
using System.ComponentModel;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Selmevex.Core.Framework.DynamicObjectModel;
using Xunit;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    public class FindQueryRowTests
    {
        private static readonly DynamicAttributeId PartId = new DynamicAttributeId(Guid.NewGuid());

        [Fact]
        public void SetterNotifiesOnlyOnARealChange()
        {
            var types = new BindingList<FindViewSimpleListItem> { new FindViewSimpleListItem("Part") };
            var statement = new FindViewQueryStatement(null, types, new BindingList<FindViewSimpleListItem>());
            // changes collects the announced property names in order, so the assertion below also
            // checks their sequence.
            var changes = Notifications.Record(statement);

            statement.SearchText = "bolt";
            // Setting the same text again announces nothing.
            statement.SearchText = "bolt";
            statement.SelectedObjectType = types[0];
            // A new item equal by text to the current one announces nothing, so the setter
            // compares by equality, not by reference; only the switch to "Body" adds the second
            // SelectedObjectType.
            statement.SelectedObjectType = new FindViewSimpleListItem("Part");
            statement.SelectedObjectType = new FindViewSimpleListItem("Body");

            Assert.Equal(new[] { "SearchText", "SelectedObjectType", "SelectedObjectType" }, changes);
        }

        [Fact]
        public void ListItemsAreEqualByDisplayText()
        {
            var part = new FindViewSimpleListItem("Part");

            Assert.True(part == new FindViewSimpleListItem("Part"));
            Assert.True(part != new FindViewSimpleListItem("Body"));
            // Comparing with null gives false instead of throwing.
            Assert.False(part == null);
            Assert.Equal(part.GetHashCode(), new FindViewSimpleListItem("Part").GetHashCode());
        }

        [Fact]
        public void AttributesAreEqualById()
        {
            var attribute = new FindViewAttribute(PartId, "Part");

            Assert.Equal(attribute, new FindViewAttribute(new DynamicAttributeId(PartId.Id), "Part number"));
            Assert.NotEqual(attribute, new FindViewAttribute(new DynamicAttributeId(Guid.NewGuid()), "Part"));
        }

        [Fact]
        public void TableColumnsAreEqualByIdAndColumnNameAndShowBoth()
        {
            var column = new FindViewTableColumn(PartId, "Part", "Id");

            Assert.Equal("Part.Id", column.ToString());
            // The table name plays no part in equality; ToString joins the second and third
            // constructor arguments with a dot, so "Part" and "Id" give "Part.Id".
            Assert.Equal(column, new FindViewTableColumn(PartId, "Renamed", "Id"));
            Assert.NotEqual(column, new FindViewTableColumn(PartId, "Part", "Name"));
            Assert.NotEqual(column, new FindViewTableColumn(new DynamicAttributeId(Guid.NewGuid()), "Part", "Id"));
        }
    }
}
