/*
 * These are plain data holders for a diagram. Json_Diagram carries an array of Shape_Diagram
 * through its Table property. Each shape has an id, title, type, colours, position and size, all
 * as strings, plus an integer stepid. The classes have no logic and no validation; every property
 * just stores and returns the value it was given.
 */
namespace GARRERIA.HRMBusiness.JobOfferManagement {
    
    
    public class Json_Diagram {
        
        /// <summary>
        /// The constructor creates no array, so Table is null on a new Json_Diagram until it is
        /// set.
        /// </summary>
        private Shape_Diagram[]   tableField;
        
        public Json_Diagram() {
        }
        
        /// <summary>
        /// The getter returns the stored array itself, so a change to an element through it is seen
        /// by every holder of this Json_Diagram.
        /// </summary>
        public Shape_Diagram[] Table {
            get {
                return this.tableField;
            }
            set {
                this.tableField = value;
            }
        }
    }
    
    public class Shape_Diagram {
        
        private string idField;
        
        private string shapetitleField;
        
        private string typeField;
        
        private string colorField;
        
        private string fillcolorField;
        
        /// <summary>
        /// Position and size are kept as strings, so any caller doing arithmetic must parse them,
        /// and an unset value reads as null.
        /// </summary>
        private string xField;
        
        private string yField;
        
        private string widthField;
        
        private string heightField;
        
        /// <summary>
        /// stepid is the only non-string field, so it reads 0 rather than null when never set.
        /// </summary>
        private int stepidField;

        public Shape_Diagram() {
        }
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string shapetitle {
            get {
                return this.shapetitleField;
            }
            set {
                this.shapetitleField = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        public string fillcolor {
            get {
                return this.fillcolorField;
            }
            set {
                this.fillcolorField = value;
            }
        }
        
        public string x {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        public string y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        public string width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        public string height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <summary>
        /// A stepid of 0 cannot be told apart from a shape whose stepid was never assigned.
        /// </summary>
        public int stepid {
            get {
                return this.stepidField;
            }
            set {
                this.stepidField = value;
            }
        }
    }
}
