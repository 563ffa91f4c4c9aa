// Stand-ins for Unity plug-ins.
