/*
 * Plain data holder with title and id strings and two untyped lists left null until assigned.
 */
using System.Collections;

public class parseJSON
{
    public string title, id;
    public ArrayList but_title, but_image;
}
