// Rules of ControllerTableAnalysis: how fullness, the top record and fragmentation of a controller's card table are graded.
using System;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes;
using Xunit;

namespace RALNONO.Common.Tests
{
    public class ControllerTableAnalysisTests
    {
        /// <summary>
        /// Builds an analysis from a table's capacity, the highest index in use and the holes below
        /// it, then calls CalculateStatus, which fills in the statuses and counts that the tests
        /// read.
        /// </summary>
        private static ControllerTableAnalysis Analyse(int capacity, int topIndex, int emptyPlaces)
        {
            var analysis = new ControllerTableAnalysis { ControllerUID = Guid.NewGuid(), MaximumCapacity = capacity, TopIndexInUse = topIndex, EmptyPlaces = emptyPlaces };
            analysis.CalculateStatus();
            return analysis;
        }

        [Fact]
        public void AnEmptyTableIsReportedEmpty_WithoutFragmentation()
        {
            // A top index of 0 means no slot in use: graded Empty, its top record Normal and, with
            // no holes, unfragmented.
            var analysis = Analyse(1000, 0, 0);
            Assert.Equal(ControllerTableEnums.TableFullnessStatus.Empty, analysis.FullnessStatus);
            Assert.Equal(ControllerTableEnums.TableTopRecordStatus.Normal, analysis.TopRecordStatus);
            Assert.Equal(ControllerTableEnums.TableFragmentationStatus.NoFragmentation, analysis.FragmentationStatus);
        }

        [Fact]
        public void FullnessCountsTheCardsWithoutTheHoles_WhileTheTopRecordCountsTheSpan()
        {
            // 700 used slots with 100 holes: 600 cards (0.6) and a top at 0.7, both worrying.
            var analysis = Analyse(1000, 700, 100);
            Assert.Equal(ControllerTableEnums.TableFullnessStatus.WorryLevel, analysis.FullnessStatus);
            Assert.Equal(ControllerTableEnums.TableTopRecordStatus.WorryLevel, analysis.TopRecordStatus);
            // Cards are the used span minus the holes: 700 - 100 = 600.
            Assert.Equal(600, analysis.TotalNumberOfCards);
            // The continuous room is what lies above the top index: 1000 - 700 = 300.
            Assert.Equal(300, analysis.AvailableContinousQuantity);

            // 950 slots with 500 holes: only 450 cards (Normal), but the top is at 0.95 (FullyLoaded).
            analysis = Analyse(1000, 950, 500);
            Assert.Equal(ControllerTableEnums.TableFullnessStatus.Normal, analysis.FullnessStatus);
            Assert.Equal(ControllerTableEnums.TableTopRecordStatus.FullyLoaded, analysis.TopRecordStatus);
        }

        [Fact]
        public void TheGradesChangeAtHalf_EightTenths_AndAboveNineTenths()
        {
            // With no holes the cards equal the top index: 499 of 1000 is still Normal, and 500,
            // 800 and 950 give Worry, Critical and FullyLoaded.
            Assert.Equal(ControllerTableEnums.TableFullnessStatus.Normal, Analyse(1000, 499, 0).FullnessStatus);
            Assert.Equal(ControllerTableEnums.TableFullnessStatus.WorryLevel, Analyse(1000, 500, 0).FullnessStatus);
            Assert.Equal(ControllerTableEnums.TableFullnessStatus.CriticalLevel, Analyse(1000, 800, 0).FullnessStatus);
            Assert.Equal(ControllerTableEnums.TableFullnessStatus.FullyLoaded, Analyse(1000, 950, 0).FullnessStatus);
        }

        [Fact]
        public void HolesBelowATopUnder85PercentCountOnlyAsSlightFragmentation()
        {
            // A top of 840 is under 85% of 1000, so no holes is NoFragmentation and even one hole
            // is only SlightlyFragmented.
            Assert.Equal(ControllerTableEnums.TableFragmentationStatus.NoFragmentation, Analyse(1000, 840, 0).FragmentationStatus);
            Assert.Equal(ControllerTableEnums.TableFragmentationStatus.SlightlyFragmented, Analyse(1000, 840, 1).FragmentationStatus);
        }

        [Theory]
        [InlineData(9, ControllerTableEnums.TableFragmentationStatus.SlightlyFragmented)]
        [InlineData(300, ControllerTableEnums.TableFragmentationStatus.Fragmented)]
        public void AboveAnEightyFivePercentTop_ATableWithMoreHolesIsGradedMoreFragmented(int emptyPlaces, ControllerTableEnums.TableFragmentationStatus expected)
        {
            // A top at 900 of 1000 with 1% and with a third of the used span in holes.
            Assert.Equal(expected, Analyse(1000, 900, emptyPlaces).FragmentationStatus);
        }

        [Fact]
        public void OnlyTheHolesDecideWhetherCardsCanBeAdded()
        {
            var analysis = Analyse(1000, 700, 100);
            // The 100 holes of the 700/100 table allow up to 100 cards, and 101 is refused.
            Assert.True(analysis.CanAddCards(100));
            Assert.False(analysis.CanAddCards(101));
            // A top of 10 with no holes refuses even one card, although 990 slots lie above the
            // top.
            Assert.False(Analyse(1000, 10, 0).CanAddCards(1));
        }
    }
}
