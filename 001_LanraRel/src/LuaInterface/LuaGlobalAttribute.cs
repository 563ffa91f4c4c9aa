/*
 * Marks a method with an optional Name and Description; both are plain settable properties and are
 * null until set.
 */
namespace LuaInterface {
    using System;

    [AttributeUsage(AttributeTargets.Method)]
    public class LuaGlobalAttribute : Attribute {
        private String name;
        private String descript;

        public LuaGlobalAttribute() {
        }

        public String Name {
            get {
                return this.name;
            }
            set {
                this.name = value;
            }
        }

        public String Description {
            get {
                return this.descript;
            }
            set {
                this.descript = value;
            }
        }
    }
}
