-- The main city's buildings (made-up rows). Build.cs reads them by index: objectName is the
-- building's object in the city scene ("0" or "" for a building with no object), type and id
-- identify it to the UI, zoom is its camera zoom offset.

BaseBuildingDataMgr = {}

local rows = {
    { objectName = "chengbao", type = 1, id = 101, zoom = 5 },
    { objectName = "bingying", type = 2, id = 201, zoom = 8 },
    { objectName = "jiuguan",  type = 3, id = 301, zoom = 2 },
    { objectName = "0",        type = 4, id = 401, zoom = 0 },
}

-- The count is under the key "lenght", as the C# side reads it.
function BaseBuildingDataMgr.FungetLength()
    return { lenght = #rows }
end

function BaseBuildingDataMgr.FunGetByIndex(index)
    return rows[index]
end
