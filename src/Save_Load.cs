/*
 * Stores player progress as a flat array of 74 integers in a binary file under the persistent data
 * path. PlayerData copies fields of a SceneController into fixed slots. SavePlayer writes the
 * array length and then each value. LoadPlayer reads the values back, or returns 74 zeros when the
 * file is missing or its length prefix does not fit the file size.
 */
using UnityEngine;
using System.IO;

public static class Save_Load
{
    public static void SavePlayer(SceneController player)
    {
        // FileMode.Create replaces any earlier save, so every save rewrites the whole file.
        FileStream stream = new FileStream(Application.persistentDataPath + "/player.sav", FileMode.Create);

        PlayerData data = new PlayerData(player);

        BinaryWriter writer = new BinaryWriter(stream);
        // The length prefix lets LoadPlayer check the file before it reads the values. With 74
        // stats, the file is 4 + 74 × 4 = 300 bytes.
        writer.Write(data.stats.Length);
        foreach (int stat in data.stats)
        {
            writer.Write(stat);
        }
        // Closing the writer also closes the underlying FileStream.
        writer.Close();
    }

    public static int[] LoadPlayer()
    {
        if (File.Exists(Application.persistentDataPath + "/player.sav"))
        {
            FileStream stream = new FileStream(Application.persistentDataPath + "/player.sav", FileMode.Open);
            BinaryReader reader = new BinaryReader(stream);

            // This is the result when the prefix check fails: 74 zeros, the same size that
            // PlayerData produces.
            int[] stats = new int[74];
            // A file shorter than 4 bytes cannot hold the prefix, so -1 sends the read into the
            // invalid branch.
            int count = stream.Length >= 4 ? reader.ReadInt32() : -1;
            // Only counts whose values fit in the bytes after the prefix are accepted. For a
            // 300-byte file, (300 - 4) / 4 = 74 is the largest count allowed.
            if (count >= 0 && count <= (stream.Length - 4) / 4)
            {
                // The returned length follows the count in the file, so it can differ from 74.
                stats = new int[count];
                for (int i = 0; i < count; i++)
                {
                    stats[i] = reader.ReadInt32();
                }
            }
            else
            {
                Debug.LogError("Save file is not valid.");
            }
            reader.Close();

            return stats;
        }
        else
        {
            Debug.LogError("File does not exist.");
            int[] stats = new int[74];
            return stats;
        }
    }
}

[System.Serializable]
public class PlayerData
{
    public int[] stats;

    public PlayerData(SceneController player)
    {
        // Slots 0-7 hold scores, levels, tokens and tickets. Slots 8-29 hold tadv[0..21], slots
        // 30-51 hold pUps[0..21], slots 52-71 hold tcards[2..21], and slots 72-73 hold tcards[0]
        // and tcards[1].
        stats = new int[74];
        stats[0] = player.playerScoreEasy;
        stats[1] = player.playerLevelEasy;
        stats[2] = player.playerScoreHard;
        stats[3] = player.playerLevelHard;
        stats[4] = player.easytokenScore;
        stats[5] = player.easyticketScore;
        stats[6] = player.hardtokenScore;
        stats[7] = player.hardticketScore;
        stats[8] = player.tadv[0];
        stats[9] = player.tadv[1];
        stats[10] = player.tadv[2];
        stats[11] = player.tadv[3];
        stats[12] = player.tadv[4];
        stats[13] = player.tadv[5];
        stats[14] = player.tadv[6];
        stats[15] = player.tadv[7];
        stats[16] = player.tadv[8];
        stats[17] = player.tadv[9];
        stats[18] = player.tadv[10];
        stats[19] = player.tadv[11];
        stats[20] = player.tadv[12];
        stats[21] = player.tadv[13];
        stats[22] = player.tadv[14];
        stats[23] = player.tadv[15];
        stats[24] = player.tadv[16];
        stats[25] = player.tadv[17];
        stats[26] = player.tadv[18];
        stats[27] = player.tadv[19];
        stats[28] = player.tadv[20];
        stats[29] = player.tadv[21];
        stats[30] = player.pUps[0];
        stats[31] = player.pUps[1];
        stats[32] = player.pUps[2];
        stats[33] = player.pUps[3];
        stats[34] = player.pUps[4];
        stats[35] = player.pUps[5];
        stats[36] = player.pUps[6];
        stats[37] = player.pUps[7];
        stats[38] = player.pUps[8];
        stats[39] = player.pUps[9];
        stats[40] = player.pUps[10];
        stats[41] = player.pUps[11];
        stats[42] = player.pUps[12];
        stats[43] = player.pUps[13];
        stats[44] = player.pUps[14];
        stats[45] = player.pUps[15];
        stats[46] = player.pUps[16];
        stats[47] = player.pUps[17];
        stats[48] = player.pUps[18];
        stats[49] = player.pUps[19];
        stats[50] = player.pUps[20];
        stats[51] = player.pUps[21];
        stats[52] = player.tcards[2];
        stats[53] = player.tcards[3];
        stats[54] = player.tcards[4];
        stats[55] = player.tcards[5];
        stats[56] = player.tcards[6];
        stats[57] = player.tcards[7];
        stats[58] = player.tcards[8];
        stats[59] = player.tcards[9];
        stats[60] = player.tcards[10];
        stats[61] = player.tcards[11];
        stats[62] = player.tcards[12];
        stats[63] = player.tcards[13];
        stats[64] = player.tcards[14];
        stats[65] = player.tcards[15];
        stats[66] = player.tcards[16];
        stats[67] = player.tcards[17];
        stats[68] = player.tcards[18];
        stats[69] = player.tcards[19];
        stats[70] = player.tcards[20];
        stats[71] = player.tcards[21];
        // tcards[0] and tcards[1] come after the other cards, so any code that reads the loaded
        // array must use these same positions.
        stats[72] = player.tcards[0];
        stats[73] = player.tcards[1];
    }
}
