/*
 * Token-only request carrying map JSON for a user object at a map index.
 */
namespace Game.Request
{ 
    public class UploadMapRequest : RequestBase
    {
	    public string UserObjectId;
	    public int MapIndex;
	    public string MapConfigJson;
    }
}
