/*
 * Summarizes how full and how fragmented a controller's card table is, and whether the controller
 * can be worked with, as a serializable record. The main constructor copies identity and counts
 * from a Controller, derives ControllerState from its status flags, then calls CalculateStatus,
 * which turns TopIndexInUse, EmptyPlaces and MaximumCapacity into the fullness, top-record and
 * fragmentation ratings. The ratings are recomputed only when CalculateStatus is called again, so
 * changing the counts afterwards leaves them out of date until then.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Entities;
using log4net;

namespace RALNONO.Common.CustomTypes
{
    [DataContract]
    public class ControllerTableAnalysis : IEntityWithName
    {
        /// <summary>
        /// Identity and counts are assigned before CalculateStatus runs because it reads them, and
        /// ControllerName must already be set because its log lines print Name.
        /// </summary>
        public ControllerTableAnalysis(Controller controller, int maxIndex, int emptyPlaces)
        {
            ControllerUID = controller.UID;
            ControllerName = controller.Name;
            TopIndexInUse = maxIndex;
            MaximumCapacity = controller.MaxCardNumber();
            EmptyPlaces = emptyPlaces;
            UpdateControllerState(controller);
            CalculateStatus();
            LastCheckTime = DateTime.Now;
            OwnerSiteUID = controller.OwnerSiteUID;
        }

        /// <summary>
        /// Used by serializers; every property keeps its default and no rating is computed.
        /// </summary>
        public ControllerTableAnalysis()
        {}

        [DataMember]
        public Guid OwnerSiteUID { get; set; }

        /// <summary>
        /// Counts the slots above the highest used index: capacity 1000 with top index 700 leaves
        /// 300.
        /// </summary>
        public int AvailableContinousQuantity { get => MaximumCapacity - TopIndexInUse; }
        [DataMember]
        public string ControllerName { get; set; }
        [DataMember]
        public ControllerTableEnums.TableControllerState ControllerState { get; set; }
        [DataMember]
        public Guid ControllerUID { get; set; }
        [DataMember]
        public ControllerTableEnums.TableFragmentationStatus FragmentationStatus { get; set; }
        [DataMember]
        public ControllerTableEnums.TableFullnessStatus FullnessStatus { get; set; }
        [DataMember]
        public DateTime LastCheckTime { get; set; }
        [DataMember]
        public int MaximumCapacity { get; set; }
        /// <summary>
        /// Satisfies IEntityWithName from ControllerName and is left out of both data-contract and
        /// XML serialization, where ControllerName carries the value.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public string Name => ControllerName;
        [DataMember]
        public int EmptyPlaces { get; set; }
        [DataMember]
        public int TopIndexInUse { get; set; }
        [DataMember]
        public ControllerTableEnums.TableTopRecordStatus TopRecordStatus { get; set; }

        public void CalculateStatus()
        {
            Contract.Assume(ControllerUID != Guid.Empty);

            // A TopIndexInUse of zero is rated empty and unfragmented and skips the ratio steps
            // below, which also avoids dividing by it in the fragmentation ratio.
            if (TopIndexInUse == 0)
            {
                FragmentationStatus = ControllerTableEnums.TableFragmentationStatus.NoFragmentation;
                FullnessStatus = ControllerTableEnums.TableFullnessStatus.Empty;
                TopRecordStatus = ControllerTableEnums.TableTopRecordStatus.Normal;
                return;
            }

            // The filled count excludes holes below the top index: with capacity 1000, top index
            // 700 and 100 empty places, 600 records give 0.6, which is WorryLevel. A
            // MaximumCapacity of zero makes the float ratio infinite or NaN, every comparison
            // fails, and the rating falls through to FullyLoaded.
            var filliedRecordsCount = TopIndexInUse - EmptyPlaces;
            var relationRecordsToUsedSpace = (float) filliedRecordsCount / MaximumCapacity;
            if (relationRecordsToUsedSpace < 0.5)
                FullnessStatus = ControllerTableEnums.TableFullnessStatus.Normal;
            else if (relationRecordsToUsedSpace < 0.8)
                FullnessStatus = ControllerTableEnums.TableFullnessStatus.WorryLevel;
            else if (relationRecordsToUsedSpace < 0.9)
                FullnessStatus = ControllerTableEnums.TableFullnessStatus.CriticalLevel;
            else
                FullnessStatus = ControllerTableEnums.TableFullnessStatus.FullyLoaded;

            // Rates how high the top index sits, ignoring holes; in the same example 700 of 1000
            // gives 0.7, also WorryLevel.
            var relationTopCellToAvailableSpace = (float) TopIndexInUse / MaximumCapacity;
            if (relationTopCellToAvailableSpace < 0.5)
                TopRecordStatus = ControllerTableEnums.TableTopRecordStatus.Normal;
            else if (relationTopCellToAvailableSpace < 0.8)
                TopRecordStatus = ControllerTableEnums.TableTopRecordStatus.WorryLevel;
            else if (relationTopCellToAvailableSpace < 0.9)
                TopRecordStatus = ControllerTableEnums.TableTopRecordStatus.CriticalLevel;
            else
                TopRecordStatus = ControllerTableEnums.TableTopRecordStatus.FullyLoaded;

            // Placeholder numbers do not follow argument order: Name is {2} and MaximumCapacity is
            // {3}.
            _logger.InfoFormat("Controller={2}, TopIndex={0} EmptyPlaces={1} MaxCapacity={3} Status={4}",
                TopIndexInUse, EmptyPlaces, Name, MaximumCapacity, TopRecordStatus);

            if (EmptyPlaces == 0)
            {
                FragmentationStatus = ControllerTableEnums.TableFragmentationStatus.NoFragmentation;
            }
            else
            {
                // Holes per hundred slots of the used span, so a higher value means more holes;
                // 700 with 100 holes gives about 14.
                var fragmentationRatio = (float) EmptyPlaces * 100 / TopIndexInUse;
                // A table whose top index is below 85% of capacity is only SlightlyFragmented
                // whatever its hole ratio, so the 700 of 1000 example stays SlightlyFragmented;
                // above that the Constants thresholds decide.
                if (fragmentationRatio < Constants.SlightlyFragmentedRatio
                    || relationTopCellToAvailableSpace < 0.85)
                    FragmentationStatus = ControllerTableEnums.TableFragmentationStatus.SlightlyFragmented;
                else if (fragmentationRatio < Constants.ModeratelyFragmentedRatio)
                    FragmentationStatus = ControllerTableEnums.TableFragmentationStatus.ModeratelyFragmented;
                else
                    FragmentationStatus = ControllerTableEnums.TableFragmentationStatus.Fragmented;

                _logger.InfoFormat("Controller={0}, FragmentationStatus={1}",Name, FragmentationStatus);
            }
        }

        /// <summary>
        /// Only holes inside the used span count; the free slots above TopIndexInUse are not
        /// considered, so 100 empty places allow 100 cards but not 101.
        /// </summary>
        public bool CanAddCards(int numberOfCards)
        {
            return numberOfCards <= EmptyPlaces;
        }

        public int TotalNumberOfCards => TopIndexInUse - EmptyPlaces;

        /// <summary>
        /// Checks run in priority order and the first match wins, so a controller whose
        /// configuration status is not Proper is IncompleteConfig even when it is also disconnected
        /// or updating.
        /// </summary>
        private void UpdateControllerState(Controller controller)
        {
            if (controller.Status != (byte)ControllerStatus.Proper)
            {
                ControllerState = ControllerTableEnums.TableControllerState.IncompleteConfig;
                return;
            }

            if (!controller.IsConnected)
            {
                ControllerState = ControllerTableEnums.TableControllerState.Inaccessible;
                return;
            }

            if (controller.UpdateStatus != ControllerUpdateStatus.None)
            {
                ControllerState = ControllerTableEnums.TableControllerState.Updating;
                return;
            }

            ControllerState = ControllerTableEnums.TableControllerState.Normal;
        }

        private static readonly ILog _logger = LogManager.GetLogger(typeof(ControllerTableAnalysis));
    }
}
