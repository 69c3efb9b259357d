/*
 * Holds a hash value with its seed and type, all as strings.
 */
using System;

namespace ZalraVex.Interface.UsaEpay
{
    public class UeHash
    {
        public string HashValue { get; set; }
        public string Seed { get; set; }
        public string Type { get; set; }
    }
}
