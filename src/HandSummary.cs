/*
 * Holds one hand-summary row as an Entity Framework entity, with a key, optional links to a
 * player, session and hand, timestamps, two hole cards, a seat and a button. Every scalar setter
 * follows the same three steps: it reports the change as starting, stores the value through
 * StructuralObject.SetValidValue, then reports the change as done, so the object context's change
 * tracking can follow each edit. The Hand, Player and Session navigation properties keep no
 * fields; they read and write through the RelationshipManager by relationship name and role.
 * CreateHandSummary fills the two non-nullable columns.
 */
namespace RalveRix.PokerHandHistory.Data.SqlCompact
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so a graph where
    /// several summaries share one Player or Session writes that object once.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="pokerhandhistoryModel", Name="HandSummary")]
    public class HandSummary : EntityObject
    {
        /// <summary>
        /// Only Id and DateAdded are set, both through their setters, so change notifications fire;
        /// CreateHandSummary(5, now) gives Id 5, DateAdded now, and every nullable property null.
        /// </summary>
        public static HandSummary CreateHandSummary(long id, global::System.DateTime dateAdded)
        {
            HandSummary handSummary = new HandSummary();
            handSummary.Id = id;
            handSummary.DateAdded = dateAdded;
            return handSummary;
        }
        /// <summary>
        /// Entity key; it is the only property marked EntityKeyProperty=true.
        /// </summary>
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
                // Only this setter skips unchanged values, so setting Id from 5 to 5 raises no
                // notifications, while the other setters report on every assignment.
                if (_Id != value)
                {
                    // The changing report has to come before the store, so the tracker can record
                    // the old value before it is replaced.
                    this.ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }

        private Nullable<long> _PlayerId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> PlayerId
        {
            get
            {
                return _PlayerId;
            }
            set
            {
                // Nullable, so null is accepted and stored as is.
                this.ReportPropertyChanging("PlayerId");
                _PlayerId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PlayerId");
            }
        }

        private Nullable<long> _SessionId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> SessionId
        {
            get
            {
                return _SessionId;
            }
            set
            {
                this.ReportPropertyChanging("SessionId");
                _SessionId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SessionId");
            }
        }

        private Nullable<long> _HandId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> HandId
        {
            get
            {
                return _HandId;
            }
            set
            {
                this.ReportPropertyChanging("HandId");
                _HandId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HandId");
            }
        }

        /// <summary>
        /// Non-nullable; if set neither by the factory nor directly, it keeps DateTime's default
        /// value.
        /// </summary>
        private global::System.DateTime _DateAdded;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DateAdded
        {
            get
            {
                return _DateAdded;
            }
            set
            {
                this.ReportPropertyChanging("DateAdded");
                _DateAdded = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateAdded");
            }
        }

        private Nullable<global::System.DateTime> _DateUpdated;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateUpdated
        {
            get
            {
                return _DateUpdated;
            }
            set
            {
                this.ReportPropertyChanging("DateUpdated");
                _DateUpdated = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateUpdated");
            }
        }

        private string _HoleCard1;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string HoleCard1
        {
            get
            {
                return _HoleCard1;
            }
            set
            {
                this.ReportPropertyChanging("HoleCard1");
                // The true argument marks the column nullable, so null passes; with false,
                // SetValidValue would throw on null.
                _HoleCard1 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HoleCard1");
            }
        }

        private string _HoleCard2;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string HoleCard2
        {
            get
            {
                return _HoleCard2;
            }
            set
            {
                this.ReportPropertyChanging("HoleCard2");
                // Same rule as HoleCard1: null is allowed and no format or length is checked here.
                _HoleCard2 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HoleCard2");
            }
        }

        private Nullable<int> _Seat;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Seat
        {
            get
            {
                return _Seat;
            }
            set
            {
                this.ReportPropertyChanging("Seat");
                // No range check is made here, so any int or null is stored.
                _Seat = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Seat");
            }
        }

        private Nullable<int> _Button;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Button
        {
            get
            {
                return _Button;
            }
            set
            {
                this.ReportPropertyChanging("Button");
                // Like Seat, it takes any int or null without a range check.
                _Button = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Button");
            }
        }

        /// <summary>
        /// Hidden from XML and SOAP serialization but kept for the data contract serializer.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("pokerhandhistoryModel", "FK_HandSummaries_Hands", "Hands")]
        public Hand Hand
        {
            get
            {
                // Looks up the reference by the full relationship name and the target role
                // "Hands", then returns its Value, which is null when no Hand is attached or
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Hand>("pokerhandhistoryModel.FK_HandSummaries_Hands", "Hands").Value;
            }
            // Assigning Value changes the relationship in the context; assigning null removes the
            // link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Hand>("pokerhandhistoryModel.FK_HandSummaries_Hands", "Hands").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, so callers can check IsLoaded or call Load;
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Hand> HandReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Hand>("pokerhandhistoryModel.FK_HandSummaries_Hands", "Hands");
            }
            set
            {
                // A null assignment is ignored; a non-null one initializes the relationship from
                // the given reference, which deserialization relies on.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Hand>("pokerhandhistoryModel.FK_HandSummaries_Hands", "Hands", value);
                }
            }
        }

        /// <summary>
        /// Navigation to the related Player, using the FK_HandSummaries_Players relationship with
        /// the "Players" role.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("pokerhandhistoryModel", "FK_HandSummaries_Players", "Players")]
        public Player Player
        {
            get
            {
                // Returns null when no Player is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Player>("pokerhandhistoryModel.FK_HandSummaries_Players", "Players").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Player>("pokerhandhistoryModel.FK_HandSummaries_Players", "Players").Value = value;
            }
        }

        /// <summary>
        /// Raw reference for the Player link, used to load or inspect it.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Player> PlayerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Player>("pokerhandhistoryModel.FK_HandSummaries_Players", "Players");
            }
            set
            {
                // As with HandReference, null is ignored instead of clearing the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Player>("pokerhandhistoryModel.FK_HandSummaries_Players", "Players", value);
                }
            }
        }

        /// <summary>
        /// Navigation to the related Session through FK_HandSummaries_Sessions and the "Sessions"
        /// role.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("pokerhandhistoryModel", "FK_HandSummaries_Sessions", "Sessions")]
        public Session Session
        {
            get
            {
                // Returns null when no Session is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Session>("pokerhandhistoryModel.FK_HandSummaries_Sessions", "Sessions").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Session>("pokerhandhistoryModel.FK_HandSummaries_Sessions", "Sessions").Value = value;
            }
        }

        /// <summary>
        /// Raw reference for the Session link, used to load or inspect it.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Session> SessionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Session>("pokerhandhistoryModel.FK_HandSummaries_Sessions", "Sessions");
            }
            set
            {
                // Null is ignored; only a non-null reference initializes the Session relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Session>("pokerhandhistoryModel.FK_HandSummaries_Sessions", "Sessions", value);
                }
            }
        }
    }
}
