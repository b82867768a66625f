using System.Collections.Generic;
using UnityEngine;
using System.IO;
using Newtonsoft.Json;

public class WriteToFile : MonoBehaviour
{
    public List<string> Inventory { get; set; } = new List<string>();


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void write()
    {
        string serializedInventory = JsonConvert.SerializeObject(Inventory);
        // Overwrites the whole file with a JSON array; an empty list writes [].
        Directory.CreateDirectory(@"C:\ProgramData\Adventure");
        File.WriteAllText(@"C:\ProgramData\Adventure\Inventory.json", serializedInventory);
    }
}
