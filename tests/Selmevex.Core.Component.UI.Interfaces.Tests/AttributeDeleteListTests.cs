/*
 * Exercises AttributeViewModel and DisplayedAttribute: the view model's commands reach the
 * callback delegates the test assigns, attributes compare by id and name but hash by id alone, and
 * rows added through AddEditorRow answer IsModified and IsDeleted by field name. xUnit builds a
 * new instance of the class for each test, so every test starts from a fresh view model.
 */
using System;
using System.Collections.Generic;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Selmevex.Core.Framework.DynamicObjectModel;
using Xunit;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    public class AttributeDeleteListTests
    {
        private readonly AttributeViewModel _viewModel = new AttributeViewModel(Guid.NewGuid(), "Part");

        [Fact]
        public void CommandsReachTheViewModelCallbacks()
        {
            var adds = 0;
            DisplayedAttribute removed = null;
            // The callbacks are plain delegate properties set before any command runs; the counter
            // and the captured attribute show each was reached exactly once.
            _viewModel.AddToDeleteList = () => adds++;
            _viewModel.RemoveAttributeFromAttributesList = a => removed = a;
            var attribute = new DisplayedAttribute(new DynamicAttributeId(Guid.NewGuid()), "Mass", _viewModel);
            _viewModel.DeleteList.Add(attribute);

            _viewModel.AddToDeleteListCommand.Execute(null);
            // The row's command is reached through DeleteList, so the callback is expected to get
            // the very attribute object that was added there.
            _viewModel.DeleteList[0].RemoveAttributeFromAttributesListCommand.Execute(null);

            Assert.Equal(1, adds);
            Assert.Same(attribute, removed);
        }

        [Fact]
        public void DisplayedAttributesEqualOnIdAndNameAndHashOnId()
        {
            var id = new DynamicAttributeId(Guid.NewGuid());
            var mass = new DisplayedAttribute(id, "Mass", _viewModel);

            Assert.Equal(mass, new DisplayedAttribute(new DynamicAttributeId(id.Id), "Mass", _viewModel));
            Assert.NotEqual(mass, new DisplayedAttribute(new DynamicAttributeId(Guid.NewGuid()), "Mass", _viewModel));

            var renamed = new DisplayedAttribute(id, "Weight", _viewModel);
            Assert.NotEqual(mass, renamed);
            // The names differ, so Equals fails, yet the hashes match: the hash rests on the id
            // only, which still keeps equal attributes hashing alike.
            Assert.Equal(mass.GetHashCode(), renamed.GetHashCode());
        }

        [Fact]
        public void EditorRowsAnswerByFieldNameAndThrowForAnUnknownOne()
        {
            AddRow("Color", isModified: true, isDeleted: false);
            AddRow("Mass", isModified: false, isDeleted: true);

            Assert.True(_viewModel.IsModified("Color"));
            Assert.False(_viewModel.IsDeleted("Color"));
            Assert.False(_viewModel.IsModified("Mass"));
            Assert.True(_viewModel.IsDeleted("Mass"));
            // A field name with no row throws InvalidOperationException instead of answering
            // false.
            Assert.Throws<InvalidOperationException>(() => _viewModel.IsModified("Density"));
        }

        private void AddRow(string fieldName, bool isModified, bool isDeleted)
        {
            _viewModel.AddEditorRow("General", fieldName, fieldName, fieldName, SelmevexSpecialEditorType.None, false,
                null, null, typeof(string), isModified, new List<object>(), isDeleted, "", null);
        }
    }
}
