/*
 * Serializable holder for lists of store links and image links, both starting empty.
 */
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class PromoData
{
    public List<string> PlayLink = new List<string>();
    public ArrayList ImgLink = new ArrayList();
}
