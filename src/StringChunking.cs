/*
 * Splits a string lazily into consecutive pieces of chunkLength characters; "abcdefg" split by 3
 * gives "abc", "def", "g".
 */
using System.Collections.Generic;

static class StringChunking{
  public static IEnumerable<string> Chunk(this string str, int chunkLength){
    for(int i = 0; i < str.Length; i+= chunkLength)
      if(i + chunkLength > str.Length)
        yield return str.Substring(i);
      else
        yield return str.Substring(i, chunkLength);
  }
}
