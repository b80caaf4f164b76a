-- Builds the Lua data managers the C# side reads through Util.CallMethod("<X>DataMgr", ...):
-- FungetLength() gives { lenght = count } (the key is spelled that way on the C# side),
-- FunGetByIndex(i) the i-th row (from 1), FunGetById(id) the row with that id or nil.
-- Each row takes the keys it leaves out from the table's defaults.

function NewDataMgr(name, defaults, rows)
    local byId = {}
    for _, row in ipairs(rows) do
        for k, v in pairs(defaults) do
            if row[k] == nil then row[k] = v end
        end
        byId[row.id] = row
    end
    local mgr = { rows = rows }
    function mgr.FungetLength() return { lenght = #rows } end
    function mgr.FunGetByIndex(index) return rows[index] end
    function mgr.FunGetById(id) return byId[id] end
    _G[name] = mgr
    return mgr
end

-- A copy of a row with some keys changed (the made-up tables that derive rows from others).
function CopyRow(row, changes)
    local r = {}
    for k, v in pairs(row) do r[k] = v end
    for k, v in pairs(changes) do r[k] = v end
    return r
end
