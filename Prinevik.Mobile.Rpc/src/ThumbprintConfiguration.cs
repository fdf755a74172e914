[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="Vorsystem")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="Vorsystem", IsNullable=false)]
public partial class ThumbprintConfiguration
{
    
    private string[] debugThumbprintsField;
    
    private string[] releaseDalmevelTestThumbprintsField;
    
    private string[] releaseKundeTestThumbprintsField;
    
    private string[] releaseKundeProdThumbprintsField;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Thumbprint", IsNullable=false)]
    public string[] DebugThumbprints
    {
        get
        {
            return this.debugThumbprintsField;
        }
        set
        {
            this.debugThumbprintsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Thumbprint", IsNullable=false)]
    public string[] ReleaseDalmevelTestThumbprints
    {
        get
        {
            return this.releaseDalmevelTestThumbprintsField;
        }
        set
        {
            this.releaseDalmevelTestThumbprintsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Thumbprint", IsNullable=false)]
    public string[] ReleaseKundeTestThumbprints
    {
        get
        {
            return this.releaseKundeTestThumbprintsField;
        }
        set
        {
            this.releaseKundeTestThumbprintsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Thumbprint", IsNullable=false)]
    public string[] ReleaseKundeProdThumbprints
    {
        get
        {
            return this.releaseKundeProdThumbprintsField;
        }
        set
        {
            this.releaseKundeProdThumbprintsField = value;
        }
    }
}
