/*
 * Assigns load priorities and lifetime classes to resources by their extension tag, and reads from
 * KVconfig a list of file names that must stay loaded.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Events;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SymeVo
{
    public class ResourceTypePriority
    {
        static SortedList<string, int> sPriorityList = new SortedList<string, int>();
        static List<string> sNeverDieList = new List<string>();
        public ResourceTypePriority()
        {
        }

        public static void InitPriority()
        {
            // SortedList.Add throws ArgumentException on a repeated key, so InitPriority can run
            // only once.
            sPriorityList.Add("___unity", 2000);
            sPriorityList.Add("___prefab", 1000);
            sPriorityList.Add("___mat", 500);
        }

        public static void InitNeverDieConf()
        {
            sNeverDieList.Clear();
            // Entry 0 holds the count and entries 1 to count hold the names; for example, "2"
            // reads entries 1 and 2, skipping empty ones.
            string countStr = KVconfig.GetStrById(0);
            if (!string.IsNullOrEmpty(countStr) && Regex.IsMatch(countStr, @"^\d+"))
            {
                int count = Convert.ToInt32(countStr);
                for (int i = 1; i <= count; i++)
                {
                    string key = KVconfig.GetStrById(i);
                    if (!string.IsNullOrEmpty(key))
                    {
                        sNeverDieList.Add(key);
                    }
                }
            }
        }
        public static int GetPriority(string ext)
        {
            // Unknown extensions get 0, below all three listed ones.
            if (sPriorityList.ContainsKey(ext))
                return sPriorityList[ext];
            else
                return 0;
        }

        public static ResLifeType GetLifeType(string Ext,string OutResourceName,string resourceName)
        {
            ResLifeType type = ResLifeType.Normal;
            // These are prefix checks, so an extension that begins with "___shader" and continues
            // with more text also counts.
            if(Ext.StartsWith("___fontsettings") || Ext.StartsWith("___ttf") || Ext.StartsWith("___shader"))
            {
                type = ResLifeType.NeverDie;
            }
            else if(Ext.StartsWith("___png") && OutResourceName.StartsWith("mark"))
            {
                type = ResLifeType.LongLife;
            }
            else
            {
                type = ResLifeType.Normal;
            }
            //如果是跟着工程一起发布的，则常驻
            if(type != ResLifeType.NeverDie)
            {
                var fullFileName = resourceName;
                // The name is lowercased before the lookup, so a list entry containing uppercase
                // letters never matches; a match upgrades Normal or LongLife to NeverDie.
                if(sNeverDieList.Contains(fullFileName.ToLower()))
                {
                    type = ResLifeType.NeverDie;
                }
            }
            return type;
        }
    }
}
