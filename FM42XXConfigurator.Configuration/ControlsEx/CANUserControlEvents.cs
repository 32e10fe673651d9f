using System;

namespace FM42XXConfigurator.Configuration.ControlsEx {
    /// <summary>
    /// Represents the method that will handle event, that generated when user user click on checkboxes of output data mask controls.
    /// </summary>
    public delegate void DataMaskCheckBoxChecked(object sender, EventArgs e);
}
