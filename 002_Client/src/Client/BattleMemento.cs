/*
 * Captures and restores a battle checkpoint. BattleMementoManager.CreateMemento reads the host
 * player's world transform, health and magic, the host's first pet's transform, the smart camera's
 * follow pose and fog colour, and the current stage play time into a BattleMemento. ApplyMemento
 * writes those values back onto the same live objects. Pet fields are captured only when a first
 * pet exists at that moment; otherwise they keep their default values.
 */
using UnityEngine;
using Unique;
using Client;
using Client.Loot;
using Client.StageUnits;
using Client.Character;
using Metadata;

namespace Client
{
    public class BattleMemento : Memento
    {
        public Vector3 host_position;
        public Quaternion host_rotation;
        /// <summary>
        /// Health and magic are held as RangeAttributeVariable so Monster._Assign can copy between
        /// them and the character data in both directions; these constructor arguments are only
        /// starting values before CreateMemento assigns into them.
        /// </summary>
        public RangeAttributeVariable host_hp = new RangeAttributeVariable(0.0f, 0.0f, 0.0f, 1.0f, 0.0f, 1.0f, 0.0f);
        public RangeAttributeVariable host_mp = new RangeAttributeVariable(0.0f, 0.0f, 0.0f, 1.0f, 0.0f, 1.0f, 0.0f);

        public Vector3 pet_position;
        public Quaternion pet_rotation;

        /// <summary>
        /// Camera state is grouped in a CameraPose so ApplyMemento can restore all of it with a
        /// single CameraPose.Apply call.
        /// </summary>
        public CameraPose cameraPose = new CameraPose();

        /// <summary>
        /// Stage play time at capture; it is written back to the current stage data on apply, so
        /// elapsed time resumes from the checkpoint.
        /// </summary>
        public float playTime;
    }

    /// <summary>
    /// Implements IMemento for battle state; callers in this code reach it through the static
    /// Instance.
    /// </summary>
    public class BattleMementoManager : IMemento
    {
        public static BattleMementoManager Instance = new BattleMementoManager();

        public Memento CreateMemento()
        {
            BattleMemento memento = new BattleMemento();

            // player transform
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            memento.host_position = player.GetPosition(Space.World);
            memento.host_rotation = player.GetRotation(Space.World);

            // player hp/mp
            Monster._Assign(memento.host_hp, player.GetCharacterData().HealthPoint);
            Monster._Assign(memento.host_mp, player.GetCharacterData().MagicPoint);

            // pet transform
            PetUnit firstPet = GameStageUnitManager.Instance.HostFirstPet;
            if (firstPet != null)
            {
                memento.pet_position = firstPet.GetPosition(Space.World);
                memento.pet_rotation = firstPet.GetRotation(Space.World);
            }

            Unique.Cameras.SmartCamera smartCamera = Unique.Cameras.SmartCamera.Instance;
            memento.cameraPose.position = smartCamera.FollowRelativePosition;
            // Rotation is stored as Euler angles in the pose's orientation field, not as a
            // quaternion.
            memento.cameraPose.orientation = smartCamera.FollowRelativeRotation.eulerAngles;
            memento.cameraPose.distance = smartCamera.FollowDistance;
            memento.cameraPose.fov = smartCamera.FOV;
            memento.cameraPose.far = smartCamera.Far;
            memento.cameraPose.near = smartCamera.Near;
            memento.cameraPose.backgroudColor = smartCamera.BackgroundColor;
            // Fog colour comes from the global RenderSettings rather than the camera, but it is
            // kept with the camera pose.
            memento.cameraPose.fogColor = UnityEngine.RenderSettings.fogColor;

            memento.playTime = GameStageManager.Instance.CurrentStageData.PlayTime;

            return memento;
        }

        public void ApplyMemento(Memento memento)
        {
            // The argument must be a BattleMemento, such as one returned by CreateMemento; the as
            // cast gives null for any other type.
            BattleMemento battleMemento = memento as BattleMemento;

            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            player.SetPosition(battleMemento.host_position);
            player.SetRotation(battleMemento.host_rotation, Space.World);
            
            // player hp/mp
            Monster._Assign(player.GetCharacterData().HealthPoint, battleMemento.host_hp);
            Monster._Assign(player.GetCharacterData().MagicPoint, battleMemento.host_mp);

            // The camera is restored before the pet, and the pet step depends on a first pet
            // existing now, not at capture time.
            CameraPose.Apply(-1, battleMemento.cameraPose);

            PetUnit firstPet = GameStageUnitManager.Instance.HostFirstPet;
            if (firstPet != null)
            {
                firstPet.SetPosition(battleMemento.pet_position, Space.World);
                firstPet.SetRotation(battleMemento.pet_rotation, Space.World);
            }

            GameStageManager.Instance.CurrentStageData.PlayTime = battleMemento.playTime;
        }
    }
}
