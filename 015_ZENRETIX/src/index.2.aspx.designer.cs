using System.Web.UI.WebControls;

public partial class studywiz
{
    protected Label lbl_teachers;
    protected Button btn_teachers;
    protected Label lbl_school_classes;
    protected Button btn_school_classes;
    protected Label lbl_classes;
    protected Button btn_classes;
    protected Label lbl_class_teachers;
    protected Button btn_class_teachers;
    protected Label lbl_schools;
    protected Button btn_schools;
    protected Label lbl_class_students;
    protected Button btn_class_students;
    protected Label lbl_students;
    protected Button btn_students;
    protected progress ucProgress;
}
