namespace UMLCATeditor
{
    public class CatModelIdetifiers
    {
        // identifiers found for each box whose search has ended
        private readonly Dictionary<CATBoxObject, HashSet<string>> reached = new Dictionary<CATBoxObject, HashSet<string>>();

        /// <summary>
        /// Runs the search from every box not yet reached, so unconnected parts of the diagram also
        /// get their identifiers.
        /// </summary>
        public void setPossibleIdentifiers(List<EveryObjectOnCanvas> listCanvas)
        {
            List<CATBoxObject> visited = new List<CATBoxObject>();
            Stack<CATBoxObject> boxes = new Stack<CATBoxObject>();
            // take only boxes from list of objects
            foreach (EveryObjectOnCanvas o in listCanvas)
            {
                if (o is CATBoxObject b)
                {
                    boxes.Push(b);
                }
            }
            // start the search from each box
            while (boxes.Count > 0)
            {
                CATBoxObject current = boxes.Pop();
                if (!visited.Contains(current))
                {
                    PossibleIdentifiersDFS(current, visited);
                }
            }
            // On a cycle, a box met again while its own search still ran handed on only its name,
            // so the sets are handed on along the arrows until none grows.
            bool grown = true;
            while (grown)
            {
                grown = false;
                foreach (KeyValuePair<CATBoxObject, HashSet<string>> box in reached)
                {
                    foreach (CATConnectionArrow ca in box.Key.connectionsOfBox)
                    {
                        int before = box.Value.Count;
                        if (ca.endPoint.onObject != box.Key) box.Value.UnionWith(reached[(CATBoxObject)ca.endPoint.onObject]);
                        grown |= box.Value.Count > before;
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search: a box collects its own text plus the identifiers of every box
        /// reachable through outgoing arrows, then stores the set on the box.
        /// </summary>
        private HashSet<string> PossibleIdentifiersDFS(CATBoxObject catBox, List<CATBoxObject> visited)
        {
            visited.Add(catBox);
            HashSet<string> ids = new HashSet<string>();
            foreach (CATConnectionArrow ca in catBox.connectionsOfBox)
            {
                // Skip arrows that end on this box; only arrows leaving the box lead to
                // identifiers.
                if (ca.endPoint.onObject == catBox) continue;
                CATBoxObject neighbour = (CATBoxObject)ca.endPoint.onObject;
                if (!visited.Contains(neighbour))
                {
                    ids.UnionWith(PossibleIdentifiersDFS(neighbour, visited));
                }
                else if (reached.TryGetValue(neighbour, out HashSet<string> known))
                {
                    // A box searched before hands on all it reaches, not only its own name.
                    ids.UnionWith(known);
                }
                else
                {
                    ids.Add(neighbour.textInside);
                }
            }
            ids.Add(catBox.textInside);
            catBox.SetPossibleIdentifiers(ids);
            reached[catBox] = ids;
            return ids;
        }
    }
}
