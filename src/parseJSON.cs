using System.Collections;

public class parseJSON
{
    public string title;
    public string id;
    public ArrayList but_title;
    public ArrayList but_image;
}
