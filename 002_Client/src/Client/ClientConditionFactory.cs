/*
 * Builds the client's condition factory: the constructor registers one creation entry per client
 * condition type, then publishes the finished factory as the shared ConditionFactory.Instance.
 * Each entry pairs a condition class with the descriptor class it reads, a parameterless creator
 * and the common ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor step. All entries go
 * into the _factory table inherited from ConditionFactory. Making a new client condition buildable
 * means adding one more registration here, before the Instance assignment.
 */
namespace Client
{
    using Unique;

    /// <summary>
    /// Adds no members of its own; its only contribution is the registration list in the
    /// constructor, layered on whatever the ConditionFactory base sets up.
    /// </summary>
    public class ClientConditionFactory : ConditionFactory
    {
        /// <summary>
        /// The base() call runs first, so whatever the ConditionFactory constructor does to prepare
        /// _factory has finished before any AddFactoryMethod call in this body.
        /// </summary>
        public ClientConditionFactory() : base()
        {
            // Each registration names the condition class first and its descriptor class second,
            // and the pair must agree with the class's own base. For example,
            // ConditionAnyPlayerInViewField extends
            // Unique.Condition<Metadata.AnyPlayerInViewFieldDescriptor>. The lambda builds a new
            // object on every call, which matters because conditions keep per-instance state such
            // as that class's cached _actor.
            this._factory.AddFactoryMethod<ConditionAnyPlayerInViewField, Metadata.AnyPlayerInViewFieldDescriptor>(
                () => { return new ConditionAnyPlayerInViewField(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            // The same ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor is passed to
            // every entry, so descriptor application is common to all conditions. Any
            // type-specific setup lives in the condition class itself, as in _OnBuildCompleted of
            // ConditionAnyPlayerInViewField.
            this._factory.AddFactoryMethod<ConditionAnyTargetInViewField, Metadata.AnyTargetInViewFieldDescriptor>(
                () => { return new ConditionAnyTargetInViewField(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnSearchTarget, Metadata.OnSearchTargetDescriptor>(
                () => { return new ConditionOnSearchTarget(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnSelectTarget, Metadata.OnSelectTargetDescriptor>(
                () => { return new ConditionOnSelectTarget(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionNoMainTarget, Metadata.NoMainTargetDescriptor>(
                () => { return new ConditionNoMainTarget(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionNoCyberOil, Metadata.NoCyberOilDescriptor>(
                () => { return new ConditionNoCyberOil(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            // Every type pair in this constructor is distinct; a new condition gets its own line
            // with its own descriptor type rather than reusing an existing one.
            this._factory.AddFactoryMethod<ConditionMultiEventFired, Metadata.MultiEventFiredDescriptor>(
                () => { return new ConditionMultiEventFired(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionCharacterFSMState, Metadata.CharacterFSMStateDescriptor>(
                () => { return new ConditionCharacterFSMState(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionBirthPointDistanceExceed, Metadata.BirthPointDistanceExceedDescriptor>(
                () => { return new ConditionBirthPointDistanceExceed(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionReceiveDamage, Metadata.ReceiveDamageDescriptor>(
                () => { return new ConditionReceiveDamage(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            // Nothing in this class removes or replaces entries; the constructor only adds them.
            this._factory.AddFactoryMethod<ConditionCharacterData, Metadata.CharacterDataDescriptor>(
                () => { return new ConditionCharacterData(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionCharacterMarkStatus, Metadata.CharacterMarkStatusDescriptor>(
                () => { return new ConditionCharacterMarkStatus(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionGadgetState, Metadata.GadgetStateDescriptor>(
                () => { return new ConditionGadgetState(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionCurrentDifficulty, Metadata.CurrentDifficultyDescriptor>(
                () => { return new ConditionCurrentDifficulty(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            // The descriptor type here carries the Condition prefix, unlike its neighbours; the
            // generic argument has to name the type exactly as Metadata declares it.
            this._factory.AddFactoryMethod<ConditionOnStageCompleted, Metadata.ConditionOnStageCompletedDescriptor>(
                () => { return new ConditionOnStageCompleted(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnInteract, Metadata.OnInteractDescriptor>(
                () => { return new ConditionOnInteract(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionTemplateMonsterDead, Metadata.TemplateMonsterDeadDescriptor>(
                () => { return new ConditionTemplateMonsterDead(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnMasterThatSkillCasting, Metadata.OnMasterThatSkillCastingDescriptor>(
                () => { return new ConditionOnMasterThatSkillCasting(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            // The skill-related entries (CheckSkill, CheckSkillChargingTime, CheckSkillPressTime
            // and, further down, CheckSkillType) are separate registrations with separate
            // descriptors, so each is built and configured independently.
            this._factory.AddFactoryMethod<ConditionCheckSkill, Metadata.CheckSkillDescriptor>(
                () => { return new ConditionCheckSkill(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionCheckSkillChargingTime, Metadata.CheckSkillChargingTimeDescriptor>(
                () => { return new ConditionCheckSkillChargingTime(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionCheckSkillPressTime, Metadata.CheckSkillPressTimeDescriptor>(
                () => { return new ConditionCheckSkillPressTime(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionGroupMonsterState, Metadata.GroupMonsterStateDescriptor>(
                () => { return new ConditionGroupMonsterState(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnGroupMonsterCount, Metadata.OnGroupMonsterCountDescriptor>(
                () => { return new ConditionOnGroupMonsterCount(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnDangerThreatens, Metadata.OnDangerThreatensDescriptor>(
                () => { return new ConditionOnDangerThreatens(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnCareer, Metadata.OnCareerDescriptor>(
                () => { return new ConditionOnCareer(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnTargetCastSpecifiedSkill, Metadata.OnTargetCastSpecifiedSkillDescriptor>(
                () => { return new ConditionOnTargetCastSpecifiedSkill(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnSurroundingTargetDamaged, Metadata.OnSurroundingTargetDamagedDescriptor>(
                () => { return new ConditionOnSurroundingTargetDamaged(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionHadEncounterPlayer, Metadata.HadEncounterPlayerDescriptor>(
                () => { return new ConditionHadEncounterPlayer(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionHasStageUnitByType, Metadata.HasStageUnitByTypeDescriptor>(
                () => { return new ConditionHasStageUnitByType(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionRemainFishTimes, Metadata.RemainFishTimesDescriptor>(
                () => { return new ConditionRemainFishTimes(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnTutorial, Metadata.OnTutorialDescriptor>(
                () => { return new ConditionOnTutorial(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionStoryDialogIsPlaying, Metadata.StoryDialogIsPlayingDescriptor>(
                () => { return new ConditionStoryDialogIsPlaying(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnAreaMonsterCount, Metadata.OnAreaMonsterCountDescriptor>(
                () => { return new ConditionOnAreaMonsterCount(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnDeadMonsterCount, Metadata.OnDeadMonsterCountDescriptor>(
                () => { return new ConditionOnDeadMonsterCount(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnSpawnedGroup, Metadata.OnSpawnedGroupDescriptor>(
                () => { return new ConditionOnSpawnedGroup(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            // Each creator lambda takes no arguments, so a condition starts with default fields.
            // Everything it reads, such as monster, useSelf or specifyDistance in
            // ConditionAnyPlayerInViewField, comes from its descriptor rather than from the
            // constructor.
            this._factory.AddFactoryMethod<ConditionMainTargetDistanceExceed, Metadata.MainTargetDistanceExceedDescriptor>(
                () => { return new ConditionMainTargetDistanceExceed(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionCyberOnSelectSkill, Metadata.CyberOnSelectSkillDescriptor>(
                () => { return new ConditionCyberOnSelectSkill(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionCheckSkillType, Metadata.CheckSkillTypeDescriptor>(
                () => { return new ConditionCheckSkillType(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            this._factory.AddFactoryMethod<ConditionOnAutoDrinkPotion, Metadata.OnAutoDrinkPotionDescriptor>(
                () => { return new ConditionOnAutoDrinkPotion(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            // Registrations end here; anything the client must be able to build has to be added
            // above the Instance assignment so it is in the table before the factory is published.
            this._factory.AddFactoryMethod<ConditionOnDollPose, Metadata.OnDollPoseDescriptor>(
                () => { return new ConditionOnDollPose(); },
                Unique.ProductBase<Metadata.ConditionDescriptor>.ApplyDescriptor);
            // Publishing happens last, so code that reaches the factory through
            // ConditionFactory.Instance finds all entries already registered. Constructing another
            // ClientConditionFactory replaces the published instance with the new one.
            ConditionFactory.Instance = this;
        }
    }
}
