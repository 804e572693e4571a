/*
 * Teleports the player to a fixed point and swaps the character's head from key presses. F6 and F7
 * spawn a head object and a neck object, attach them to the character's head and neck bones, and
 * hide the real head, hair and teeth. F8 removes the objects and shows those parts again. Each
 * swap calls RemoveHead first, so no more than one head and neck pair exists at a time in the
 * shared fields.
 */
using System.Windows.Forms;
using GTA;
using GTA.Native;

namespace TestScriptCS
{
    public partial class Tommy : Script
    {
        /// <summary>
        /// Set true by the two spawning swaps and false by ChangeHeadToNiko.
        /// </summary>
        private bool changedHead;
        /// <summary>
        /// Both fields are set and cleared together, so RemoveHead checks only head before using
        /// neck.
        /// </summary>
        private Object head, neck;

        public Tommy()
        {
            // Initial setup
            changedHead = false;

            // Bind keypresses
            BindKey(Keys.F5, TeleportPlayer);
            BindKey(Keys.F6, ChangeHeadToClaude);
            BindKey(Keys.F7, ChangeHeadToTommy);
            BindKey(Keys.F8, ChangeHeadToNiko);
        }

        private void TeleportPlayer()
        {
            Player.TeleportTo(new Vector3(-1404.97f, -1196.83f, 14.4028f));
        }

        private void ChangeHeadToTommy()
        {
            // Remove any current head
            RemoveHead();

            // Create the new head and neck
            head = World.CreateObject(2059799300, Player.Character.Position);
            // Both objects spawn at the character's position and are moved onto the bones below.
            // The same neck model serves every head.
            neck = World.CreateObject(95322575, Player.Character.Position);

            // Offsets are relative to each bone, with no rotation.
            head.AttachToPed(Player.Character, Bone.Head, new Vector3(0.06f, 0.035f, 0.0f), new Vector3(0.0f, 0.0f, 0.0f));
            neck.AttachToPed(Player.Character, Bone.Neck, new Vector3(0.03f, 0.04f, 0.0f), new Vector3(0.0f, 0.0f, 0.0f));

            // Hiding these parts stops the character's own head showing through the attached
            // object.
            Player.SetComponentVisibility(PedComponent.Head, false);
            Player.SetComponentVisibility(PedComponent.Hair, false);
            Player.SetComponentVisibility(PedComponent.Teeth, false);

            changedHead = true;
        }

        private void ChangeHeadToClaude()
        {
            // Remove any current head
            RemoveHead();

            // Create the new head and neck
            head = World.CreateObject(986913846, Player.Character.Position);
            neck = World.CreateObject(95322575, Player.Character.Position);

            head.AttachToPed(Player.Character, Bone.Head, new Vector3(0.06f, 0.035f, 0.0f), new Vector3(0.0f, 0.0f, 0.0f));
            neck.AttachToPed(Player.Character, Bone.Neck, new Vector3(0.03f, 0.04f, 0.0f), new Vector3(0.0f, 0.0f, 0.0f));

            Player.SetComponentVisibility(PedComponent.Head, false);
            Player.SetComponentVisibility(PedComponent.Hair, false);
            Player.SetComponentVisibility(PedComponent.Teeth, false);

            changedHead = true;
        }

        private void RemoveHead()
        {
            // Remove the attached head
            if (head != null)
            {
                head.Detach();
                neck.Detach();

                head.Delete();
                neck.Delete();

                head.NoLongerNeeded();
                neck.NoLongerNeeded();

                // Clearing the fields makes a later call skip cleanup.
                head = null;
                neck = null;
            }
        }

        private void ChangeHeadToNiko()
        {
            // This is valid with no head attached, because RemoveHead does nothing when head is
            // null.
            RemoveHead();

            Player.SetComponentVisibility(PedComponent.Head, true);
            Player.SetComponentVisibility(PedComponent.Hair, true);
            Player.SetComponentVisibility(PedComponent.Teeth, true);

            changedHead = false;
        }
    }
}
