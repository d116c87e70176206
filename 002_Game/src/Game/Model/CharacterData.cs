/*
 * Holds a character name as text and resolves it to a Character value on each read, alongside a
 * list of string ids.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Model
{
    public class CharacterData : DataEntity
    {
        public string TargetCharactName; //角色的职业名字
        public Character Character
        {
            get
            {
                if (string.IsNullOrEmpty(TargetCharactName))
                {
                    Debug.LogError("CharacterData的职业target为空");
                    return Character.兵;
                }

                // Compares each Enums.AllCharacter value's ToString with the stored name, exact
                // and case-sensitive; a name with no match falls back to Character.兵 silently,
                // while an empty name also logs an error.
                foreach (Character mCharacter in Enums.AllCharacter)
                {
                    string strCharacter = mCharacter.ToString();
                    if (TargetCharactName == strCharacter)
                    {
                        return mCharacter;
                    }
                }
                return Character.兵;
            }
        }
        public List<string> StuffId = new List<string>();
    }
}
