/*
 * Maps folder description strings to resource type enums by exact, case-sensitive comparison with
 * fixed literals. In every method, null or empty input gives none and an unmatched string gives
 * unknown, so callers can tell a missing description from an unrecognised one. GetResourceType
 * chooses the main type. The three sub-type methods each cover one main type: lots, prefabs or
 * solos.
 */
namespace Client.Resource {
    public static class ResFolderAnalyzer {
        /// <summary>
        /// Six literals map to main types. The sub-type literals are not among them, so passing one
        /// of those here yields unknown.
        /// </summary>
        public static ResMainType GetResourceType(string description) {
            // Stays none when description is null or empty, because the switch is skipped.
            ResMainType result = ResMainType.none;
            if (!string.IsNullOrEmpty(description)) {
                switch (description) {
                case "SW5nYW1lUmVzb3VyY2Vz":
                    result = ResMainType.prefabs;
                    break;
                case "c29sb3M=":
                    result = ResMainType.solos;
                    break;
                case "bG90cw==":
                    result = ResMainType.lots;
                    break;
                case "YXVkaW8=":
                    result = ResMainType.audio;
                    break;
                case "bW92aWU=":
                    result = ResMainType.movie;
                    break;
                case "ZGF0YQ==":
                    result = ResMainType.data;
                    break;
                // Any other non-empty string falls here, including a listed literal written in
                // different letter case.
                default:
                    result = ResMainType.unknown;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Three literals. Textures and textures_abandonded come from different literals, so the
        /// two stay distinct.
        /// </summary>
        public static ResSubType GetLotsSubType(string description) {
            ResSubType result = ResSubType.none;
            if (!string.IsNullOrEmpty(description)) {
                switch (description) {
                case "YW5pbWF0aW9ucw==":
                    result = ResSubType.animation;
                    break;
                case "dGV4dHVyZXM=":
                    result = ResSubType.textures;
                    break;
                case "YWJhbmRvbmRlZF90ZXh0dXJlcw==":
                    result = ResSubType.textures_abandonded;
                    break;
                default:
                    result = ResSubType.unknown;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Nine literals, one for each listed sub type. Any other non-empty string gives unknown.
        /// </summary>
        public static ResSubType GetPrefabsSubType(string description) {
            ResSubType result = ResSubType.none;
            if (!string.IsNullOrEmpty(description)) {
                switch (description) {
                case "UmV1c2VkIFRleHR1cmVz":
                    result = ResSubType.reused_texture;
                    break;
                case "UmV1c2VkIE1hdGVyaWFscw==":
                    result = ResSubType.reused_material;
                    break;
                case "UmV1c2VkIEF1ZGlvQ2xpcHM=":
                    result = ResSubType.reused_audioclip;
                    break;
                case "Z2Z4":
                    result = ResSubType.gfx;
                    break;
                case "bG9jYXRpb24=":
                    result = ResSubType.location;
                    break;
                case "Y2hhcmFjdGVy":
                    result = ResSubType.character;
                    break;
                case "d2VhcG9ucw==":
                    result = ResSubType.weapons;
                    break;
                case "ZHJvcGl0ZW0=":
                    result = ResSubType.dropitem;
                    break;
                case "dWk=":
                    result = ResSubType.ui;
                    break;
                default:
                    result = ResSubType.unknown;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Each method keeps its own table, so a literal that gives a sub type here gives unknown
        /// in GetLotsSubType or GetPrefabsSubType. Callers must call the method that matches the
        /// main type.
        /// </summary>
        public static ResSubType GetSolosSubType(string description) {
            ResSubType result = ResSubType.none;
            if (!string.IsNullOrEmpty(description)) {
                switch (description) {
                case "bGlnaHRtYXBEYXRhcw==":
                    result = ResSubType.lightmapdatas;
                    break;
                case "bGlnaHRtYXBz":
                    result = ResSubType.lightmaps;
                    break;
                case "bmF2bWVzaA==":
                    result = ResSubType.navmesh;
                    break;
                default:
                    result = ResSubType.unknown;
                    break;
                }
            }
            return result;
        }
    }
}
