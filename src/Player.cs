/*
 * Defines the Player entity of the pokerhandhistoryModel with just its long key, serialized by
 * reference so that summaries sharing one player still share it after data-contract
 * deserialization.
 */
namespace RalveRix.PokerHandHistory.Data.SqlCompact
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="pokerhandhistoryModel", Name="Player")]
    public class Player : EntityObject
    {
        private long _Id;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // An equal value is skipped without notifying anyone; a different one is reported
                // as changing, written, then reported as changed, in that order.
                if (_Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
    }
}
