// Rules of Memento and Cloner: which properties are kept, restored and copied, on the project's own entities.
using System;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Entities;
using Xunit;

namespace RALNONO.Common.Tests
{
    public class EditableTests
    {
        [Fact]
        public void Memento_RestoresTheStoredValues_ButNotTheNoReplaceableOnes()
        {
            var program = new DailyProgram { Name = "Day" };
            program.StopTracking();
            // The memento is taken while Name is "Day".
            var memento = new Memento<DailyProgram>(program);

            program.Name = "Night";
            var links = new TrackableCollection<Controllers_DailyPrograms>();
            program.Controllers_DailyPrograms = links;
            // After Name and Controllers_DailyPrograms are both changed, Restore is expected to
            // bring back "Day" but leave the link collection set after the memento in place.
            memento.Restore(program);

            Assert.Equal("Day", program.Name);
            Assert.Same(links, program.Controllers_DailyPrograms);
        }

        [Fact]
        public void Cloner_CopiesValuesAndStrings_LeavesReferencesToTheCallback_AndKeepsTheTrackingState()
        {
            var card = new Card { CardCode = "1234", Description = "main badge" };
            // ReaderFunction refers to another entity. The clone is expected to get null there,
            // and the callback receives the source and the copy.
            card.ReaderFunction = new ReaderFunction { UID = ReaderFunction.MagneticUID, Name = "Magnetic" };
            // Marking the card Modified lets the test see the clone keep that state instead of a
            // fresh one.
            card.MarkAsModified();
            Card seenSource = null;

            var clone = card.Clone((source, copy) => seenSource = source);

            Assert.NotSame(card, clone);
            // The UID is copied too, so the clone and the original share one identity.
            Assert.Equal(card.UID, clone.UID);
            Assert.Equal(card.CardCode, clone.CardCode);
            Assert.Equal("main badge", clone.Description);
            Assert.Null(clone.ReaderFunction);
            Assert.Same(card, seenSource);
            Assert.Equal(ObjectState.Modified, clone.ChangeTracker.State);
        }

        [Fact]
        public void CloneByteArray_GivesAnIndependentCopy()
        {
            var photo = new byte[] { 1, 2, 3 };
            var copy = photo.CloneByteArray();
            // Changing the copy leaves photo[0] at 1, showing the copy is a separate array. A null
            // array, called as an extension, gives null back.
            copy[0] = 9;
            Assert.Equal(1, photo[0]);
            Assert.Null(((byte[])null).CloneByteArray());
        }
    }
}
