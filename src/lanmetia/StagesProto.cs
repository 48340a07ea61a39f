/*
 * Records the player's stage progress: the current stage and two pvp counters, three optional
 * int-list wrappers, a list of stage and explore count pairs, and an optional daily stage message.
 * Only the three ints are required. The wrappers and dailyStage are null when absent, while
 * stageIdExploreNum starts empty and is filled in place on read.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The player's stage progress.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StagesProto")]
    public class StagesProto : global::ProtoBuf.IExtensible
    {
        public StagesProto() {}
        
        private int _currentStageId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"currentStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentStageId
        {
            get { return _currentStageId; }
            set { _currentStageId = value; }
        }
        private int _pvpContNum;
        /// <summary>
        /// pvpContNum and pvpDailyContNum are separate required counters under tags 2 and 3.
        /// Nothing in this class links one to the other, so each must be set on its own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"pvpContNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pvpContNum
        {
            get { return _pvpContNum; }
            set { _pvpContNum = value; }
        }
        private int _pvpDailyContNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"pvpDailyContNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pvpDailyContNum
        {
            get { return _pvpDailyContNum; }
            set { _pvpDailyContNum = value; }
        }
        private IntValuesProto _openedStageList;
        /// <summary>
        /// Each of the three wrappers can be null, empty or filled. The class creates none of them,
        /// so a reader must test for null before reading values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"openedStageList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IntValuesProto openedStageList
        {
            get { return _openedStageList; }
            set { _openedStageList = value; }
        }
        private IntValuesProto _pvpDailyRewardGotten;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"pvpDailyRewardGotten", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IntValuesProto pvpDailyRewardGotten
        {
            get { return _pvpDailyRewardGotten; }
            set { _pvpDailyRewardGotten = value; }
        }
        private IntValuesProto _rewardGottenList;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"rewardGottenList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IntValuesProto rewardGottenList
        {
            get { return _rewardGottenList; }
            set { _rewardGottenList = value; }
        }
        // Pairs of stage ID and explore count.
        private readonly List<IntIntProto> _stageIdExploreNum = new List<IntIntProto>();
        /// <summary>
        /// Kept as a list rather than a map, so the same stage id may appear more than once, and
        /// finding one means scanning the list in sender order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"stageIdExploreNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IntIntProto> stageIdExploreNum
        {
            get { return _stageIdExploreNum; }
        }
        private DailyStageInfoProto _dailyStage;
        /// <summary>
        /// Highest tag in use is 8; reusing any existing number for another field would make older
        /// and newer readers decode it differently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"dailyStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DailyStageInfoProto dailyStage
        {
            get { return _dailyStage; }
            set { _dailyStage = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
